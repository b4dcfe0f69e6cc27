/*
 * Sets openGate when a PlayerR collider arrives while both GoldKey.Gold_Key and
 * SilverKey.Silver_Key report their key held. The gate animation and door sound live in
 * GateOpening and GateDown, which the trigger does not call.
 */
using UnityEngine;

public class Gate : MonoBehaviour
{
    bool silver_Key;
    public bool openGate;

    bool k_GoldKey;

    Animator anim;

    public static Gate g_Gate { get; set; }
    private void Awake()
    {
        g_Gate = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        g_Gate = this;
        anim = gameObject.GetComponent<Animator>();
    }

    private void OnTriggerEnter(Collider other)
    {
        // Both key flags are re-read on each entry, so a key collected after an earlier visit
        // still counts; the two key singletons must already be assigned.
        k_GoldKey = GoldKey.Gold_Key.hasGoldKey;
        silver_Key = SilverKey.Silver_Key.hasSilverKey;

        if (other.gameObject.CompareTag("PlayerR") && silver_Key && k_GoldKey)
        {
            openGate = true;
        }
    }

    /// <summary>
    /// Needs Start to have run first, since anim is fetched there.
    /// </summary>
    internal void GateOpening()
    {
        anim.Play("GateOpening");
        music_Manager.instance.DoorOpen();
    }

    internal void GateDown()
    {
        music_Manager.instance.DoorOpen();
        anim.Play("GateDown");
    }
}
