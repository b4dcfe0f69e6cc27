/*
 * Spins a gold key pickup each frame. When PlayerR touches it, it plays the key sound, bumps
 * LeveL_Manager's key counter and refreshes its text, sets hasGoldKey for the gates to read, and
 * runs Item's shrink effect.
 */
using UnityEngine;

public class GoldKey : Item
{
    public bool hasGoldKey;

    public static GoldKey Gold_Key { get; set; }
    // Start is called before the first frame update
    void Start()
    {
        Gold_Key = this;
    }

    // Update is called once per frame
    protected void Update()
    {
        Rotation();
    }

    /// <summary>
    /// The new modifier hides Item's handler; passing null to the base is harmless because Item's
    /// version never reads its argument.
    /// </summary>
    private new void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.transform.CompareTag("PlayerR"))
        {
            music_Manager.instance.Key_Collected();

            int CollectedKeyNUm = LeveL_Manager.Lv_mg.numKey;
            LeveL_Manager.Lv_mg.numKey++;
            LeveL_Manager.Lv_mg.KeyCountText.text = CollectedKeyNUm.ToString();

            hasGoldKey = true;
            base.OnTriggerEnter(null);
            // Destroy on this removes only the GoldKey component after 2 s, not the GameObject.
            Destroy(this, 2);
        }
    }
}
