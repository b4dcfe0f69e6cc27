/*
 * Drives a patrolling enemy that walks between two marker transforms, dies when struck, and pays
 * out points into a shared score label. Each frame Update moves it according to turch: 1 toward
 * second_Position, 2 toward first_Position, 3 still, and 4 toward JumpOff at five times speed.
 * Once a payout starts, Update also slides the points canvas upward. Trigger hits pick the state:
 * markers flip direction after a short delay, and feet, dart or bullet hits and the public
 * Continue start the payout plus InChildren. A Dodie_and_Vampire hit starts the payout plus
 * Jumpoff_, and both death routines switch off colliders, play deadDirt and destroy the object one
 * second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Clown : MonoBehaviour
{
    public GameObject Canvas_5;

    public Transform JumpOff;

    public Transform moveUp5;

    public static Clown Instance { get; set; }

    public float speed;

    public ParticleSystem deadDirt;
    public BoxCollider hitPlayer;

    private SkinnedMeshRenderer smr;

    private Animator anim;

    private BoxCollider[] BoxCol;

    private Text GameBulbText;

    private double BulbText;

    private string stringText;

    private bool YorN;

    /// <summary>
    /// Motion state read by ChangeDirection each frame; it starts at 2, so the clown first heads
    /// for first_Position.
    /// </summary>
    private int turch = 2;

    private Rigidbody rg;

    private bool isMoving;

    public Transform first_Position;

    public Transform second_Position;

    void Start()
    {
        Instance = this;
        Canvas_5.SetActive(false);
        rg = GetComponent<Rigidbody>();
        anim = GetComponent<Animator>();
        smr = gameObject.GetComponentInChildren<SkinnedMeshRenderer>();
        BoxCol = GetComponents<BoxCollider>();
    }


    void Update()
    {
        ChangeDirection();
        MovingUp();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "First_Position")
        {
            StartCoroutine(Movement1());
        }

        // This if starts a new chain, so the feet check below runs only when the marker is not
        // Second_Position, and only the first matching branch runs.
        if (other.gameObject.name == "Second_Position")
        {
            StartCoroutine(Movement());
        }
        else if (other.gameObject.CompareTag("feet"))
        {
            music_Manager.instance.EnemyDead();
            turch = 3;
            StartCoroutine("InChildren");
            StartCoroutine(Add_Ten_One_By_One());
        }

        if (other.gameObject.name == "ninja_dart(Clone)")
        {
            music_Manager.instance.EnemyDead();
            StartCoroutine(Add_Ten_One_By_One());
            turch = 3;
            StartCoroutine("InChildren");
        }
        else if (other.gameObject.CompareTag("bullet"))
        {
            music_Manager.instance.EnemyDead();
            StartCoroutine(Add_Ten_One_By_One());
            turch = 3;
            StartCoroutine("InChildren");
        }

        // Anything without the Dodie_and_Vampire tag ends here, after the earlier checks have
        // already run.
        if (!other.gameObject.CompareTag("Dodie_and_Vampire"))
        {
            return;
        }
        else if (other.gameObject.CompareTag("Dodie_and_Vampire"))
        {
            // Starts the jump-off animation, then turch 4 slides the clown toward JumpOff while
            // Jumpoff_ waits out its one second.
            anim.SetBool("jumpOff", true);
            StartCoroutine(Add_Ten_One_By_One());
            turch = 4;
            StartCoroutine("Jumpoff_");
        }
    }

    void ChangeDirection()
    {
        if (turch == 1)
        {
            // MoveTowards never passes the target: with speed 2 and a 0.02 s frame it steps 0.04
            // units, or less when closer than that.
            transform.position = Vector3.MoveTowards(transform.position, second_Position.position, speed * Time.deltaTime);
        }
        else if (turch == 2)
        {
            transform.position = Vector3.MoveTowards(transform.position, first_Position.position, speed * Time.deltaTime);
        }

        else if (turch == 3)
        {

        }
        else if (turch == 4)
        {
            transform.position = Vector3.MoveTowards(transform.position, JumpOff.position, (speed * 5) * Time.deltaTime);
        }
    }
    void MovingUp()
    {
        if (isMoving)
        {
            // Fixed step of 0.1 world units per frame, not scaled by frame time, so the rise speed
            // follows the frame rate.
            Canvas_5.transform.position = Vector3.MoveTowards(Canvas_5.transform.position, moveUp5.position, 0.1f);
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
    /// Adds points by reading the number in the GamePointText label and writing it back increased,
    /// one step at a time; the label must hold text double.Parse accepts. In Level_5 it adds 5 five
    /// times at 0.1 s, 25 in total; elsewhere it adds 1 five times at 0.2 s, 5 in total, with a
    /// ScaleBulb pulse each step.
    /// </summary>
    IEnumerator Add_Ten_One_By_One()
    {
        isMoving = true;
        int i = 1;
        Canvas_5.SetActive(true);
        if (SceneManager.GetActiveScene().name == "Level_5")
        {
            while (i <= 5)
            {
                GameBulbText = GameObject.FindGameObjectWithTag("GamePointText").GetComponent<Text>();
                BulbText = double.Parse(GameBulbText.text);
                GameBulbText.text = (BulbText + 5).ToString();
                music_Manager.instance.BulbSound();
                yield return new WaitForSeconds(0.1f);
                i++;
            }
        }

        else
        {
            while (i <= 5)
            {
                GameBulbText = GameObject.FindGameObjectWithTag("GamePointText").GetComponent<Text>();
                BulbText = double.Parse(GameBulbText.text);
                GameBulbText.text = (BulbText + 1).ToString();
                music_Manager.instance.BulbSound();
                StartCoroutine(ScaleBulb());
                yield return new WaitForSeconds(0.2f);
                print(i);
                i++;
            }
        }
        Canvas_5.SetActive(false);

        yield return null;
    }

    IEnumerator Movement()
    {
        anim.SetBool("runRight", false);
        yield return new WaitForSeconds(0.2f);
        turch = 2;
    }

    IEnumerator Movement1()
    {
        anim.SetBool("runRight", true);
        yield return new WaitForSeconds(0.2f);
        turch = 1;
    }

    IEnumerator InChildren()
    {
        // Disables the hit box, the model and every own collider at once, so no further triggers
        // fire during the one-second delay before destruction.
        hitPlayer.enabled = false;
        smr.enabled = false;
        foreach (BoxCollider item in BoxCol)
        {
            item.enabled = false;
        }
        deadDirt.transform.position = transform.position;
        deadDirt.Play();
        yield return new WaitForSeconds(0);
        Destroy(gameObject, 1f);
    }

    IEnumerator Jumpoff_()
    {
        hitPlayer.enabled = false;
        foreach (BoxCollider item in BoxCol)
        {
            item.enabled = false;
        }
        yield return new WaitForSeconds(1.0f);

        smr.enabled = false;
        deadDirt.transform.position = transform.position;
        deadDirt.Play();
        Destroy(gameObject, 1f);
    }

    IEnumerator ScaleBulb()
    {
        GameBulbText.transform.localScale = new Vector2(1.5f, 1.5f);
        yield return new WaitForSeconds(0.3f);
        GameBulbText.transform.localScale = new Vector2(1f, 1f);
    }
}
