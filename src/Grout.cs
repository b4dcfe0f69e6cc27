/*
 * Drives a patrolling enemy that walks between FirstPos and SecondPos, pausing at each end, and
 * pays out points into a shared score label when it dies. Update moves it by turch: 1 toward
 * SecondPos, 2 toward FirstPos, 3 still, and 4 toward JumpOff. While moving it holds JumpOff's
 * rotation, and it lifts Canvas_10 once a payout starts. Trigger hits set the state: marker hits
 * start a pause-and-turn routine, and feet, bullet and dart hits and Continue run InChildren with
 * a payout. A Dodie_and_Vampire hit runs Jumpoff_, and Awake sets Instance and hides the canvas
 * before any Start runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Grout : MonoBehaviour
{
    public GameObject Canvas_10;

    public Transform FirstPos;
    public Transform SecondPos;
    public Transform JumpOff;

    public Transform moveUp10;

    /// <summary>
    /// Patrol speed in units per second; the jump-off uses a fixed 5 instead.
    /// </summary>
    private float speed = 4;

    public static Grout Instance { get; set; }

    public ParticleSystem deadDirt;

    public BoxCollider PlayerHit;

    private SkinnedMeshRenderer smr;

    private Animator anim;

    private BoxCollider[] BoxCol;

    /// <summary>
    /// Colliders on this object and all its children, since GetComponentsInChildren includes the
    /// object's own; all of them are switched off on a stomp.
    /// </summary>
    private BoxCollider[] BoxCol2;

    private Text GameBulbText;

    private double BulbText;

    private string stringText;

    private bool YorN;

    private bool isMoving;

    private int turch = 2;

    void Awake()
    {
        Instance = this;
        Canvas_10.SetActive(false);
    }
    void Start()
    {
        anim = GetComponent<Animator>();
        smr = gameObject.GetComponentInChildren<SkinnedMeshRenderer>();
        BoxCol = GetComponents<BoxCollider>();
        BoxCol2 = GetComponentsInChildren<BoxCollider>();
    }

    void Update()
    {
        ChangeDirection();
        MovingUp();

        // While the first own collider stays off, a new one-second check starts every frame.
        if (BoxCol[0].enabled == false)
        {
            StartCoroutine(BoxColliderSetSctive());
        }
    }

    IEnumerator BoxColliderSetSctive()
    {
        yield return new WaitForSeconds(1.0f);
        // A dead enemy's model is hidden, and its box stays off until it is destroyed.
        BoxCol[0].enabled = smr.enabled;
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "First_Position")
        {
            StartCoroutine(Movement());
        }

        // Starts a new chain: the kill and jump-off branches below are tested only when the object
        // is not Second_Position, and only the first match runs.
        if (col.gameObject.name == "Second_Position")
        {
            StartCoroutine(Movement1());
        }
        else if (col.gameObject.CompareTag("feet"))
        {
            music_Manager.instance.EnemyDead();
            // A stomp turns off the player hit box and every own and child collider before
            // InChildren runs.
            PlayerHit.enabled = false;
            foreach (BoxCollider item in BoxCol)
            {
                item.enabled = false;
            }

            foreach (BoxCollider item in BoxCol2)
            {
                item.enabled = false;
            }
            turch = 3;
            StartCoroutine(InChildren());
            StartCoroutine(Add_Ten_One_By_One());
        }
        else if (col.gameObject.CompareTag("bullet"))
        {
            music_Manager.instance.EnemyDead();
            StartCoroutine(Add_Ten_One_By_One());
            turch = 3;
            StartCoroutine("InChildren");
        }
        else if (col.gameObject.name == "ninja_dart(Clone)")
        {
            music_Manager.instance.EnemyDead();
            StartCoroutine(Add_Ten_One_By_One());
            turch = 3;
            StartCoroutine("InChildren");
        }
        else if (col.gameObject.CompareTag("Dodie_and_Vampire"))
        {
            anim.SetBool("jumpOff", true);
            StartCoroutine(Add_Ten_One_By_One());
            turch = 4;
            StartCoroutine("Jumpoff_");
        }
    }

    void MovingUp()
    {
        if (isMoving)
        {
            Canvas_10.transform.position = Vector3.MoveTowards(Canvas_10.transform.position, moveUp10.position, 0.1f);
        }
    }

    void ChangeDirection()
    {
        if (turch == 1)
        {
            // Each moving frame copies JumpOff's rotation, so the model keeps one facing in both
            // directions.
            transform.rotation = JumpOff.rotation;
            transform.position = Vector3.MoveTowards(transform.position, SecondPos.position, speed * Time.deltaTime);
        }
        else if (turch == 2)
        {
            transform.rotation = JumpOff.rotation;
            transform.position = Vector3.MoveTowards(transform.position, FirstPos.position, speed * Time.deltaTime);
        }
        else if (turch == 3)
        {

        }
        else if (turch == 4)
        {
            transform.rotation = JumpOff.rotation;
            transform.position = Vector3.MoveTowards(transform.position, JumpOff.position, 5 * Time.deltaTime);
        }
    }

    public void Continue()
    {
        music_Manager.instance.EnemyDead();
        StartCoroutine(Add_Ten_One_By_One());
        turch = 3;
        StartCoroutine("InChildren");
    }

    /// <summary>
    /// Reads the GamePointText label as a number and writes it back increased, one step every 0.1 s
    /// for ten steps. In Level_10 each step adds 10, 100 in total over about one second. Elsewhere
    /// each step adds 2, 20 in total, with a ScaleBulb pulse per step, and Canvas_10 is shown at
    /// the start and left shown.
    /// </summary>
    IEnumerator Add_Ten_One_By_One()
    {
        Canvas_10.SetActive(true);
        isMoving = true;
        int i = 1;
        if (SceneManager.GetActiveScene().name == "Level_10")
        {
            while (i <= 10)
            {
                GameBulbText = GameObject.FindGameObjectWithTag("GamePointText").GetComponent<Text>();
                BulbText = double.Parse(GameBulbText.text);
                GameBulbText.text = (BulbText + 10).ToString();
                music_Manager.instance.BulbSound();
                yield return new WaitForSeconds(0.1f);
                print(i);
                i++;
            }
        }
        else
        {
            while (i <= 10)
            {
                GameBulbText = GameObject.FindGameObjectWithTag("GamePointText").GetComponent<Text>();
                BulbText = double.Parse(GameBulbText.text);
                GameBulbText.text = (BulbText + 2).ToString();
                music_Manager.instance.BulbSound();
                StartCoroutine(ScaleBulb());
                yield return new WaitForSeconds(0.1f);
                print(i);
                i++;
            }
        }
        yield return new WaitForSeconds(0);
    }

    /// <summary>
    /// Entered from a First_Position hit: after 0.2 s the enemy stops (turch 3, isRunning off) for
    /// 3 s, then walks toward SecondPos with isRunning on.
    /// </summary>
    IEnumerator Movement()
    {
        yield return new WaitForSeconds(0.2f);
        turch = 1;
        if (turch == 1)
        {
            turch = 3;
            anim.SetBool("isRunning", false);
            yield return new WaitForSeconds(3);
            turch = 1;
            anim.SetBool("isRunning", true);
        }
    }

    /// <summary>
    /// Mirror of Movement for Second_Position: it stops for 3 s, then walks toward FirstPos.
    /// </summary>
    IEnumerator Movement1()
    {
        yield return new WaitForSeconds(0.2f);
        turch = 2;
        if (turch == 2)
        {
            turch = 3;
            anim.SetBool("isRunning", false);
            yield return new WaitForSeconds(3);
            turch = 2;
            anim.SetBool("isRunning", true);
        }
    }

    /// <summary>
    /// Hides the model and disables its own colliders at once, plays deadDirt where it stands, and
    /// destroys the object two seconds later.
    /// </summary>
    IEnumerator InChildren()
    {
        PlayerHit.enabled = false;
        foreach (BoxCollider item in BoxCol)
        {
            item.enabled = false;
        }
        smr.enabled = false;

        deadDirt.transform.position = transform.position;
        deadDirt.Play();
        yield return new WaitForSeconds(0);
        Destroy(gameObject, 2f);
    }

    /// <summary>
    /// Colliders go off at once, and the model stays visible for one second while ChangeDirection
    /// slides it toward JumpOff. It then vanishes in dust and is destroyed two seconds after.
    /// </summary>
    IEnumerator Jumpoff_()
    {
        foreach (BoxCollider item in BoxCol)
        {
            item.enabled = false;
        }
        yield return new WaitForSeconds(1.0f);

        smr.enabled = false;

        deadDirt.transform.position = transform.position;
        deadDirt.Play();
        Destroy(gameObject, 2f);
    }

    IEnumerator ScaleBulb()
    {
        GameBulbText.transform.localScale = new Vector2(1.5f, 1.5f);
        yield return new WaitForSeconds(0.2f);
        GameBulbText.transform.localScale = new Vector2(1f, 1f);
    }
}
