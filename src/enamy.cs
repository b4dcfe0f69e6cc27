/*
 * Drives a simpler patrolling enemy that bounces between FirstPos and SecondPos when it touches
 * Pos1 or Pos2 tagged markers. turch starts at 1, so it first heads for SecondPos, and a value of
 * 3 stops it. A feet hit deactivates bc1 and bc2, stops it and adds 5 points, while a Bullet hit
 * does the same without points. Both run InChildren, which plays the death animation and blinks
 * the model before destruction.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class enamy : MonoBehaviour
{
    public Transform FirstPos;
    public Transform SecondPos;
    public float speed;

    public GameObject bc1;
    public GameObject bc2;

    private SkinnedMeshRenderer smr;

    private Animator anim;

    private BoxCollider BoxCol;

    private Text GameBulbText;

    private double BulbText;

    private string stringText;

    private bool YorN;

    private int turch = 1;

    void Start()
    {
        anim = GetComponent<Animator>();
        smr = gameObject.GetComponentInChildren<SkinnedMeshRenderer>();
        BoxCol = GetComponent<BoxCollider>();
    }

    void Update()
    {
        ChangeDirection();
    }

    void OnTriggerEnter(Collider col)
    {
        // Pos1 sends it toward FirstPos and Pos2 toward SecondPos, each after a 0.2 s delay.
        if (col.gameObject.CompareTag("Pos1"))
        {
            StartCoroutine(Movement1());
        }
        else if (col.gameObject.CompareTag("Pos2"))
        {
            StartCoroutine(Movement());
        }
        else if (col.gameObject.CompareTag("feet"))
        {
            bc1.SetActive(false);
            bc2.SetActive(false);
            turch = 3;
            StartCoroutine("InChildren");
            StartCoroutine(Add_Ten_One_By_One());
        }
        else if (col.gameObject.CompareTag("Bullet"))
        {
            bc1.SetActive(false);
            bc2.SetActive(false);
            turch = 3;
            StartCoroutine("InChildren");
        }
    }

    /// <summary>
    /// Adds 1 to the GamePointText number five times, 0.2 s apart, for 5 points over one second.
    /// </summary>
    IEnumerator Add_Ten_One_By_One()
    {
        int i = 1;
        while (i <= 5)
        {
            GameBulbText = GameObject.FindGameObjectWithTag("GamePointText").GetComponent<Text>();
            BulbText = double.Parse(GameBulbText.text);
            GameBulbText.text = (BulbText + 1).ToString();
            music_Manager.instance.BulbSound();
            yield return new WaitForSeconds(0.2f);
            print(i);
            i++;
        }
        yield return null;
    }
    void ChangeDirection()
    {
        if (turch == 1)
        {
            transform.position = Vector3.MoveTowards(transform.position, SecondPos.position, speed * Time.deltaTime);
        }
        else if (turch == 2)
        {
           transform.position = Vector3.MoveTowards(transform.position, FirstPos.position, speed * Time.deltaTime);
        }
        else if (turch == 3)
        {

        }
    }

    IEnumerator Movement()
    {
        anim.SetBool("isTrue", false);
        yield return new WaitForSeconds(0.2f);
        turch = 1;
    }

    IEnumerator Movement1()
    {
        anim.SetBool("isTrue", true);
        yield return new WaitForSeconds(0.2f);
        turch = 2;
    }

    /// <summary>
    /// Timeline after a kill: the death animation starts at once, the collider goes off at 0.5 s
    /// and the model hides at 1.3 s. The model then shows at 1.8 s, hides at 2.3 s, shows at 2.5 s,
    /// and is hidden and destroyed at 2.6 s.
    /// </summary>
    IEnumerator InChildren()
    {
        anim.SetBool("isDead", true);
        yield return new WaitForSeconds(0.5f);

        BoxCol.enabled = false;

        yield return new WaitForSeconds(0.8f);

        smr.enabled = false;

        yield return new WaitForSeconds(0.5f);

        smr.enabled = true;

        yield return new WaitForSeconds(0.5f);

        smr.enabled = false;

        yield return new WaitForSeconds(0.2f);

        smr.enabled = true;

        yield return new WaitForSeconds(0.1f);

        smr.enabled = false;

        Destroy(gameObject);
    }
}
