/*
 * Shows the second hint when an object tagged "PlayerR" enters this trigger. Btn_Function2 hides
 * it and destroys both the hint and this zone, so the hint cannot show again.
 */
using UnityEngine.UI;
using UnityEngine.Timeline;
using UnityEngine;
using UnityEngine.Events;

public class Second_Censor : MonoBehaviour
{
    bool P_Hit;
    
    
    public GameObject instruction_2;
   


    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("PlayerR"))
        {
            instruction_2.SetActive(true);


        }
    }

    public void Btn_Function2()
    {

        instruction_2.SetActive(false);
        Destroy(instruction_2);
        Destroy(gameObject);
    }
}
