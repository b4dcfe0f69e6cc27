/*
 * Explosive crate that goes off in one of two ways. A player touch lights a fuse and explodes
 * after a delay, while a "ninja_dart(Clone)" object, a TNT-tagged collider or a call to React sets
 * it off at once. Both paths disable its box colliders, hide the mesh, flash the light, play the
 * blast effect and sound, and destroy the object two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TNT : MonoBehaviour
{
    Rigidbody rg;
    BoxCollider[] BC;
    public Light ligth;
    public GameObject tntEffect_;
    public ParticleSystem particle_Effect;
    public ParticleSystem Boom_Effect;
    public bool force;
    Animator anim;
    /// <summary>
    /// Holds whichever TNT ran Start last.
    /// </summary>
    public static TNT tnt { get; set; }
    // Start is called before the first frame update
    void Start()
    {
        tntEffect_.SetActive(false);
        tnt = this;
        rg = GetComponent<Rigidbody>();
        // All box colliders are cached for the loops that disable them; GetComponent in the
        // coroutines returns only the first one.
        BC = GetComponents<BoxCollider>();
        anim = GetComponent<Animator>();

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.transform.CompareTag("PlayerR"))
        {
            StartCoroutine(CountingDown());
        }
        else if (col.gameObject.name == "ninja_dart(Clone)")
        {
            StartCoroutine(ReactTO_Gun());
        }
        else if (col.gameObject.transform.CompareTag("TNT"))
        {
            StartCoroutine(ReactTO_Gun());
        }

    }
    public void React()
    {
        StartCoroutine(ReactTO_Gun());
    }
    /// <summary>
    /// The blast comes 1.9 + 0.3 = 2.2 s after the touch; the first collider is switched off at
    /// once so entries on it start no further countdowns.
    /// </summary>
    IEnumerator CountingDown()
    {
        this.gameObject.GetComponent<BoxCollider>().enabled = false;
        particle_Effect.Play();
        yield return new WaitForSeconds(1.9f);
        anim.Play("TNT");
        yield return new WaitForSeconds(0.3f);
        foreach (BoxCollider component in BC)
        {
            component.enabled = false;
        }
        GetComponent<MeshRenderer>().enabled = false;
        tntEffect_.SetActive(true);
        particle_Effect.Stop();
        Boom_Effect.Play();
        ligth.enabled = true;
        ligth.intensity = 15;
        music_Manager.instance.Bomb();
        yield return new WaitForSeconds(0.2f);
        // The light flashes at intensity 15 for 0.2 s.
        ligth.enabled = false;
        tntEffect_.SetActive(false);
        Destroy(this.gameObject, 2);

    }
    IEnumerator ReactTO_Gun()
    {
        this.gameObject.GetComponent<BoxCollider>().enabled = false;
        anim.Play("TNT");
        foreach (BoxCollider component in BC)
        {
            component.enabled = false;
        }
        GetComponent<MeshRenderer>().enabled = false;
        tntEffect_.SetActive(true);
        Boom_Effect.Play();
        ligth.enabled = true;
        ligth.intensity = 15;
        music_Manager.instance.Bomb();
        yield return new WaitForSeconds(0.2f);
        ligth.enabled = false;
        tntEffect_.SetActive(false);
        Destroy(this.gameObject, 2);
    }
}
