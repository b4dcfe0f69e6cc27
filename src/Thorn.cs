/*
 * Hazard that reacts to player contact. If public_Health reports health of 1 or less, it sets
 * still_hasHealth to false. It then disables its box collider for two seconds so that contact in
 * that window is ignored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Thorn : MonoBehaviour
{
    public static Thorn thorn { get; set; }

    BoxCollider boxCol;

    public bool still_hasHealth = true;
    // Start is called before the first frame update
    void Start()
    {
        thorn = this;
        boxCol = GetComponent<BoxCollider>();
    }

    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.transform.CompareTag("PlayerR"))
        {
            if (public_Health.p_health.health <= 1)
            {
                // No shown code sets this back to true.
                still_hasHealth = false;
                print("Health is zore");
            }
            boxCol.enabled = false;
            StartCoroutine(ReenableCollider());

        }

    }
    IEnumerator ReenableCollider()
    {
        yield return new WaitForSeconds(2);
        boxCol.enabled = true;
    }
}
