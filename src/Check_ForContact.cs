/*
 * On entering a Level-tagged trigger, plays the level manager's dust effect and sets TorF, which
 * nothing here clears.
 */
using UnityEngine;
public class Check_ForContact : MonoBehaviour
{
    public bool TorF;
    public static Check_ForContact ForConact { get; set; }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Level"))
        {
            LeveL_Manager.Lv_mg.Dust_Particle();
            TorF = true;
        }
    }
}
