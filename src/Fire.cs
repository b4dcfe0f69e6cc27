/*
 * Calls CheckWeatherDead on the Character_ParentScript of every PlayerR-tagged collider entering
 * this trigger; a Rigidbody is always attached.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class Fire : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("PlayerR") == true)
        {
            other.gameObject.GetComponent<Character_ParentScript>().CheckWeatherDead();
        }
    }
}
