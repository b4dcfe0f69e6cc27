/*
 * Sets hasHitFeet when a feet-tagged collider enters this trigger; G_Head holds the last instance
 * started.
 */
using UnityEngine;

public class GroutHead : MonoBehaviour
{
    public static GroutHead G_Head { get; set; }
    internal bool hasHitFeet;
    void Start()
    {
        G_Head = this;
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("feet"))
        {
            hasHitFeet = true;
        }
    }
}
