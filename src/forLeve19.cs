/*
 * Lights a row of fires and then shows TNT objects in sequence, starting the first time the player
 * enters this trigger. fire1 and ps are paired by index, so ps needs at least as many entries as
 * fire1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class forLeve19 : MonoBehaviour
{
    public FireZone[] fire1;
    public ParticleSystem[] ps;
    public GameObject[] TNT_;
    public int time_TNT;
    public float time_fire;

    private void Start()
    {
        for (int i = 0; i < fire1.Length; i++)
        {
            // Each FireZone component starts disabled, and is enabled later by the sequence below.
            fire1[i].enabled = false;
            ps[i].Stop();
        }
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("PlayerR"))
        {
            StartCoroutine(StartFire_One_By_One());
            // Disabling the BoxCollider means the sequence starts only once.
            gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }

    /// <summary>
    /// The delays add up. Three fires with time_fire 1.5 light at 1.5, 3 and 4.5 s. After 3 s more,
    /// two TNTs with time_TNT 2 appear at 9.5 and 11.5 s.
    /// </summary>
    IEnumerator StartFire_One_By_One()
    {
        for (int i = 0; i < fire1.Length; i++)
        {
            yield return new WaitForSeconds(time_fire);
            fire1[i].enabled = true;
            ps[i].Play();
        }

        yield return new WaitForSeconds(3);
        for (int i = 0; i < TNT_.Length; i++)
        {
            yield return new WaitForSeconds(time_TNT);
            TNT_[i].SetActive(true);
        }
    }

}
