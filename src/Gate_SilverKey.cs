/*
 * Sets openSilver_Gate when PlayerR enters while SilverKey.Silver_Key.hasSilverKey is true.
 * SilverGateOpening and SilverGateDown only play the GateOpening and GateDown Animator states.
 */
using UnityEngine;

public class Gate_SilverKey : MonoBehaviour
{
    public bool openSilver_Gate;
    bool Silver_Key;

    Animator anim;

    public static Gate_SilverKey SilverKey_Gate { get; set; }
    // Start is called before the first frame update
    void Start()
    {
        SilverKey_Gate = this;
        anim = gameObject.GetComponent<Animator>();
    }

    private void OnTriggerEnter(Collider other)
    {
        Silver_Key = SilverKey.Silver_Key.hasSilverKey;

        if (other.gameObject.CompareTag("PlayerR") && Silver_Key)
        {
            openSilver_Gate = true;
        }
    }

    /// <summary>
    /// Relies on Start having stored the Animator first.
    /// </summary>
    internal void SilverGateOpening()
    {
        anim.Play("GateOpening");
    }

    internal void SilverGateDown()
    {
        anim.Play("GateDown");
    }
}
