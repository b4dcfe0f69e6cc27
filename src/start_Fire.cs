/*
 * Keeps every FireZone and its paired particle system off until the player enters the trigger,
 * then turns them on one at a time, half a second apart.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class start_Fire : MonoBehaviour
{
    public FireZone[] fire1;

    public ParticleSystem[] ps;

    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < fire1.Length; i++)
        {
            fire1[i].enabled = false;
            // ps is indexed with fire1's indices, so it needs at least as many entries.
            ps[i].Stop();
        }
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("PlayerR"))
        {
            StartCoroutine(StartFire_One_By_One());
        }
    }
    IEnumerator StartFire_One_By_One()
    {

        // The wait comes before each zone, so three zones start at 0.5, 1.0 and 1.5 s.
        for (int i = 0; i < fire1.Length; i++)
        {
            yield return new WaitForSeconds(0.5f);
            fire1[i].enabled = true;
            ps[i].Play();

        }
    }
}
