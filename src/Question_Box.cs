/*
 * Opens a box when the player touches it. A sound and lid animation start, then a coroutine hides
 * the box, spawns one of two items at spownPoint, shifts the box forward and shows it again. Which
 * item appears depends on a value that is re-rolled every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Question_Box : MonoBehaviour
{
    public GameObject box_Cover;
    public GameObject box_Body;
    public GameObject[] Items;
    public Transform spownPoint;

    public ParticleSystem ps;

    int rang;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // With int arguments Random.Range excludes the upper bound, so rang is 1 or 2; the
        // coroutine uses whatever the latest frame rolled.
        rang = Random.Range(1, 3);
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.transform.CompareTag("PlayerR"))
        {
            music_Manager.instance.ChestOpen();
            box_Cover.GetComponent<Animator>().Play("Box");
            StartCoroutine(spown());
        }
    }
    IEnumerator spown()
    {
        yield return new WaitForSeconds(0.8f);
        // Switching the collider off after 0.8 s keeps later entries from restarting the sequence.
        this.gameObject.GetComponent<BoxCollider>().enabled = false;
        ps.Play();
        yield return new WaitForSeconds(0.2f);

        if (rang == 1)
        {
            box_Cover.SetActive(false);
            box_Body.SetActive(false);

            // Items needs at least two entries: rang 1 uses index 0 and rang 2 uses index 1.
            Instantiate(Items[0], spownPoint.position, transform.rotation);
            transform.position = transform.position + new Vector3(0, 0, 1.6f);

            yield return new WaitForSeconds(0.2f);

            box_Cover.SetActive(true);
            box_Body.SetActive(true);
        }
        else if (rang == 2)
        {
            box_Cover.SetActive(false);
            box_Body.SetActive(false);

            Instantiate(Items[1], spownPoint.position, transform.rotation);
            transform.position = transform.position + new Vector3(0, 0, 1.6f);

            yield return new WaitForSeconds(0.2f);

            box_Cover.SetActive(true);
            box_Body.SetActive(true);
        }

        yield return new WaitForSeconds(2f);
        // Only the ParticleSystem component is destroyed; the box object stays.
        Destroy(ps);
    }
}
