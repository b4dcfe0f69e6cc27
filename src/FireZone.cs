/*
 * Runs an endless hazard cycle. onCol is active and the fire plays for 2 s. The fire then stops,
 * and 1 s later onCol switches off for delayTime seconds before the cycle repeats. The two
 * coroutines start each other in turn, so for delayTime 5 one period lasts 8 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FireZone : MonoBehaviour
{
    public GameObject onCol;

    public ParticleSystem fire;

    public int delayTime;

    private void Start()
    {
        StartCoroutine(Start_Stop());
    }

    IEnumerator Start_Stop()
    {
        onCol.SetActive(true);
        fire.Play();
        yield return new WaitForSeconds(2);
        fire.Stop();
        yield return new WaitForSeconds(1);

        // StartCoroutine runs Waitfor5m up to its first wait, so the delay is already counting
        // when onCol is switched off.
        StartCoroutine(Waitfor5m());
        onCol.SetActive(false);
    }

    IEnumerator Waitfor5m()
    {
        yield return new WaitForSeconds(delayTime);
        StartCoroutine(Start_Stop());
    }
}
