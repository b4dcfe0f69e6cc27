/*
 * Plays support1 on brige when PlayerR enters, then removes this component after 1 s so it stops
 * reacting.
 */
using UnityEngine;

public class lv20_censor : MonoBehaviour
{
    public Animator brige;

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("PlayerR") == true)
        {
            brige.Play("support1");
            Destroy(this, 1);
        }
    }
}
