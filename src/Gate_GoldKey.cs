/*
 * Sets openGolden_Gate when PlayerR enters while GoldKey.Gold_Key.hasGoldKey is true. GateOpening
 * and GateDown play the matching Animator states, with no sound.
 */
using UnityEngine;

public class Gate_GoldKey : MonoBehaviour
{
    [HideInInspector]
    public bool openGolden_Gate;
    bool Gold_Key;

    Animator anim;

    public static Gate_GoldKey GoldKey_Gate { get; set; }
    // Start is called before the first frame update
    void Start()
    {
        GoldKey_Gate = this;
        anim = gameObject.GetComponent<Animator>();
    }

    private void OnTriggerEnter(Collider other)
    {
        Gold_Key = GoldKey.Gold_Key.hasGoldKey;

        if (other.gameObject.CompareTag("PlayerR") && Gold_Key)
        {
            openGolden_Gate = true;
        }
    }

    /// <summary>
    /// Start must have run before this or GateDown, because it fetches the Animator both use.
    /// </summary>
    internal void GateOpening()
    {
        anim.Play("GateOpening");
    }

    internal void GateDown()
    {
        anim.Play("GateDown");
    }
}
