/*
 * Plays PlaneUp on anim1 and Plane13Up on anim2 each time PlayerR enters.
 */
using UnityEngine;

public class OpenDoor : MonoBehaviour
{
    public Animator anim1, anim2;

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("PlayerR") == true)
        {
            anim2.Play("Plane13Up");

            anim1.Play("PlaneUp");

        }
    }

}
