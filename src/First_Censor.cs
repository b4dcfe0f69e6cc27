/*
 * Shows the first hint when an object tagged "PlayerR" enters: Cam1 turns on and instruction_1
 * appears 3 s later. BtnFunction1 starts Cam1_RollingOut by name, which hides and destroys
 * instruction_1 and then this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Timeline;
using UnityEngine;
using UnityEngine.Events;


public class First_Censor : MonoBehaviour
{
    bool P_Hit;
    public GameObject Cam1;
    
    public GameObject instruction_1;
   

    IEnumerator Cam1_Rolling()
    {
        Cam1.SetActive(true);
        yield return new WaitForSeconds(3f);
        instruction_1.SetActive(true);


    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("PlayerR"))
        {
            StartCoroutine(Cam1_Rolling());
        }
    }

    public void BtnFunction1()
    {
        StartCoroutine("Cam1_RollingOut");
    }
    IEnumerator Cam1_RollingOut()
    {
        // Hiding the hint first takes it off screen at once, since Destroy only removes objects at
        // the end of the frame.
        instruction_1.SetActive(false);
        Destroy(instruction_1);
        Destroy(gameObject);
        yield return null;
    }
}
