/*
 * On each PlayerR entry, plays Plane12 on anim1 and Plane13 on anim2. Ten seconds later it
 * activates go1 and deactivates go2 and go3. The trigger stays live, so every entry starts another
 * delayed swap.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MoveBlocks : MonoBehaviour
{
    public Animator anim1, anim2;
    public GameObject go1, go2, go3;

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("PlayerR") == true)
        {
            anim1.Play("Plane12");
            anim2.Play("Plane13");

            StartCoroutine(Okey());
        }
    }

    IEnumerator Okey()
    {
        yield return new WaitForSeconds(10);
        go1.SetActive(true);
        go2.SetActive(false);
        go3.SetActive(false);
    }
}
