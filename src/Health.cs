/*
 * A health pickup that spins and bobs through Item. On PlayerR contact it plays a sound, flags
 * add_Health and calls public_Health.p_health.Add_to_Health. It then starts Item's shrink, plays
 * ps for 2 s and destroys health_container after 2 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Health : Item
{
    public bool add_Health;
    public ParticleSystem ps;
    public GameObject health_container;

    public static Health HasHealth
    {
        get; set;
    }
    private void Start()
    {
        // When several Health objects exist, HasHealth ends up pointing at whichever one ran Start
        // last.
        HasHealth = this;
    }

    protected void Update()
    {
        Rotation();
        UpAndDown();
    }

    private new void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("PlayerR") == true)
        {
            music_Manager.instance.Health_Collected();
            add_Health = true;
            public_Health.p_health.Add_to_Health();
            base.OnTriggerEnter(null);
            // The particle coroutine runs on this component, so ps.Stop is reached only if this
            // object outlives the 2 s wait.
            StartCoroutine(StartTime());
            Destroy(health_container, 2f);
        }
    }

    IEnumerator StartTime()
    {
        ps.Play();
        yield return new WaitForSeconds(2.0f);
        ps.Stop();
    }
}
