/*
 * Records the spawn point the player last reached on the character and recolors the marker when
 * the player passes it.
 */
using UnityEngine;

public class Check_point : MonoBehaviour
{
    public MeshRenderer top, down;
    public Material material;
    public Transform spawnPoint;

    public ParticleSystem particles;

    /// <summary>
    /// Assigned in Start, so it holds whichever checkpoint ran Start last.
    /// </summary>
    public static Check_point checkpoint { get; set; }

    void Start()
    {
        checkpoint = this;
    }

    void Update()
    {
        
    }

    //For the 3rd Person Character.
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("PlayerR"))
        {
            music_Manager.instance.CheckPoint();
            Character_ParentScript.Character_Parent.current_checkpoint = spawnPoint;
            Character_ParentScript.Character_Parent.checkpointreached = gameObject;
            // Turning the box collider off makes this checkpoint register only once; top and down
            // are recolored only when assigned.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            if (top == null)
            { }
            else
                top.material = material;
            if (down == null)
            { }
            else
                down.material = material;

        }
    }

   public void Emitter()
    {
        particles.Play();
    }

}
