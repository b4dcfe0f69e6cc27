/*
 * Moves a projectile forward and lets it act on what it hits. It travels along its local x axis
 * and is destroyed one second after Start at the latest, whatever it hits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Projectile : MonoBehaviour
{

    /// <summary>
    /// Speed in units per second, scaled by Time.deltaTime in Update.
    /// </summary>
    public float speed = 30f;
    float Delay = 1f; 
    // Start is called before the first frame update
    void Start()
    {
       Destroy(gameObject,1f);
   }
    IEnumerator ShootDelay() {
        
        yield return new WaitForSeconds(Delay);
    }
    // Update is called once per frame
    void Update()
    {
        transform.Translate (speed * Time.deltaTime, 0, 0);
        StartCoroutine(ShootDelay());
    }

    void OnTriggerEnter(Collider col){
        // The match uses the exact GameObject name, so an instance named "zombie (1)" falls
        // through to the last branch. The projectile destroys itself only in that branch and keeps
        // flying after hitting a named enemy.
        if (col.gameObject.name == "zombie") {
            col.GetComponent<Zombie>().Continue();
        } else if(col.gameObject.name == "clown") {
            col.GetComponent<Clown>().Continue();
        }
        else if(col.gameObject.name == "grout") {
            col.GetComponent<Grout>().Continue();
        }
        else if(col.gameObject.name == "vegeboy") {
            col.GetComponent<Vegeboy>().Continue();
        }
        else if (col.gameObject.name == "_tnt_Effect")
        {
            col.GetComponent<TNT>().React();
        }else {
        Destroy(gameObject);
         }
    }
}
