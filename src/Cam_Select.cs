/*
 * Tracks whether an object tagged PlayerR is inside this trigger, and publishes the last started
 * instance through a static property.
 */
using UnityEngine;
public class Cam_Select : MonoBehaviour
{
    public static Cam_Select Cam_Por { get; set; }
    public bool YorN;
    void Start()
    {
        Cam_Por = this;
    }

    private void OnTriggerStay(Collider col)
    {
        if (col.gameObject.CompareTag("PlayerR"))
        {
            YorN = true;
        }
    }
    private void OnTriggerExit(Collider col)
    {
        if (col.gameObject.CompareTag("PlayerR"))
        {
            YorN = false;
        }
    }
}
