/*
 * Runs an enemy that walks back and forth between FirstPos and SecondPos and dies when hit. The
 * integer turch holds the movement state that ChangeDirection reads each frame, and the trigger
 * handler and coroutines switch it. A kill hides the model, plays dirt particles and destroys the
 * object. It also pays points by adding to the same GamePointText that Bulb reads as the score.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Zombie : MonoBehaviour
{
    public GameObject Canvas_20;
    public Transform moveUp20;

    public Transform   FirstPos, SecondPos ;
    public Transform JumpOff;
    public ParticleSystem deadDirt;
    public BoxCollider PlayerHit;

    SkinnedMeshRenderer smr;
    Animator anim;

    /// <summary>
    /// Filled in Start; Update reads BoxCol[0], so the object needs at least one BoxCollider.
    /// </summary>
    BoxCollider[] BoxCol;

    public static Zombie Instance { get; set; }

    Text GameBulbText;
    double BulbText;
    string stringText;
    bool YorN;
    bool isMoving = false;
    float speed=7;
    int turch=2;

    void Awake()
    {
        Instance = this;
        // Hidden until a kill, when Add_Ten_One_By_One shows it and MovingUp slides it toward
        // moveUp20.
        Canvas_20.SetActive(false);
    }
    void Start()
    {
        anim =GetComponent<Animator >();
        smr = gameObject.GetComponentInChildren<SkinnedMeshRenderer>();
        BoxCol = GetComponents<BoxCollider>();
    }

    void Update()
    {
        ChangeDirection();

         if(isMoving)
        {
            MovingUp();
        }

        // While BoxCol[0] is off, a new re-sync coroutine is started each frame.
        if (!BoxCol[0].enabled)
        {
            StartCoroutine(BoxColliderSetSctive());
        }
    }

    IEnumerator BoxColliderSetSctive()
    {
        yield return new WaitForSeconds(1);
        // A dead enemy's model is hidden, and its box stays off until it is destroyed.
        BoxCol[0].enabled = smr.enabled;
    }

    private void OnTriggerEnter(Collider col)
    {
      
        // This is a separate if, so a First_Position collider is still tested by the chain below.
        if (col.gameObject.name=="First_Position")
        {
            StartCoroutine(Movement());
            
        }
        if (col.gameObject.name== "Second_Position")
        {
            StartCoroutine(Movement1());
        }
        else if (col.gameObject.CompareTag("feet"))
        {
            // Feet, bullet and dart kills all stop movement with state 3 and hide the body through
            // InChildren. A Dodie_and_Vampire hit instead uses state 4 and Jumpoff_.
            music_Manager.instance.EnemyDead();
            PlayerHit.enabled = false;
            foreach (BoxCollider coll in BoxCol)
            {
                coll.enabled = false;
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
        else if (col.gameObject.name=="ninja_dart(Clone)")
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
        
        // Moves a fixed 0.1 units per frame, not scaled by time.
        Canvas_20.transform.position = Vector3.MoveTowards(Canvas_20.transform.position, moveUp20.position, 0.1f);
        
    }

    /// <summary>
    /// State 1 walks to SecondPos and state 2 to FirstPos at speed units per second, state 3 stands
    /// still, and state 4 slides to JumpOff at 5 units per second. Each moving state also copies
    /// JumpOff's rotation.
    /// </summary>
    void ChangeDirection()
    {
        if (turch == 1)
        {
            transform.rotation = JumpOff.rotation;
            transform.position = Vector3.MoveTowards(transform.position, SecondPos.position, speed * Time.deltaTime);
        }
        else if (turch == 2)
        {
            transform.rotation = JumpOff.rotation;
            transform.position = Vector3.MoveTowards(transform.position, FirstPos.position, speed * Time.deltaTime);
        }
        else if (turch==3)
        {

        }
        else if (turch==4)
        {
            transform.rotation = JumpOff.rotation;
            transform.position = Vector3.MoveTowards(transform.position, JumpOff.position,5* Time.deltaTime);
        }
    }
    public void Continue()
    {
        StartCoroutine(Add_Ten_One_By_One());
        StartCoroutine("InChildren");
    }

    /// <summary>
    /// Pays out in 20 steps 0.1 seconds apart and reparses the score text each step, so other
    /// writers are kept. On Level_20 each step adds 20 (400 total); elsewhere each adds 5 (100
    /// total) and pulses the text. For example, a score of 12 outside Level_20 reads 112 after
    /// about two seconds.
    /// </summary>
    IEnumerator Add_Ten_One_By_One()
    {
        music_Manager.instance.EnemyDead();

        turch = 3;
        isMoving = true;
        Canvas_20.SetActive(true);
        int i = 1;

       if( SceneManager.GetActiveScene().name == "Level_20")
        {
           

            while (i <= 20)
            {
                GameBulbText = GameObject.FindGameObjectWithTag("GamePointText").GetComponent<Text>();
                BulbText = double.Parse(GameBulbText.text);
                GameBulbText.text = (BulbText + 20).ToString();

                music_Manager.instance.BulbSound();
                yield return new WaitForSeconds(0.1f);
                print(i);
                i++;


            }
        }
        else
        {
            while (i <= 20)
            {
                GameBulbText = GameObject.FindGameObjectWithTag("GamePointText").GetComponent<Text>();
                BulbText = double.Parse(GameBulbText.text);
                GameBulbText.text = (BulbText + 5).ToString();

                music_Manager.instance.BulbSound();
               StartCoroutine(ScaleBulb());
                yield return new WaitForSeconds(0.1f);
                print(i);
                i++;


            }
        }

        yield return null;
       
    }




    /// <summary>
    /// After 0.2 seconds the enemy stands still for 3 seconds with running off, then resumes in
    /// state 1 toward SecondPos.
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
    /// Mirrors Movement for the second waypoint, ending in state 2 toward FirstPos.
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
    /// Turning off every collider first stops further hits from starting more kills or scoring.
    /// </summary>
    IEnumerator InChildren()
    {
        PlayerHit.enabled = false;
        foreach(BoxCollider coll in BoxCol)
        {
            coll.enabled = false;
        }
        smr.enabled = false;
        deadDirt.transform.position = transform.position;
        deadDirt.Play();
       
        yield return new WaitForSeconds(0);
        Destroy(gameObject, 2);

    }

    /// <summary>
    /// Colliders go off at once, then the enemy keeps sliding toward JumpOff for 1 second before it
    /// is hidden and destroyed 1 second later.
    /// </summary>
    IEnumerator Jumpoff_()
    {
        PlayerHit.enabled = false;
        foreach (BoxCollider coll in BoxCol)
        {
            coll.enabled = false;
        }
        yield return new WaitForSeconds(1);
        smr.enabled = false;
        deadDirt.transform.position = transform.position;
        deadDirt.Play();
        Destroy(gameObject, 1);
       

    }

    
    /// <summary>
    /// Uses the text found by the current step of Add_Ten_One_By_One and pulses it for 0.1 seconds.
    /// </summary>
    IEnumerator ScaleBulb()
    {
        
        GameBulbText.transform.localScale = new Vector2(1.5f, 1.5f);
        yield return new WaitForSeconds(0.1f);
        GameBulbText.transform.localScale = new Vector2(1f, 1f);
       
    }

    
}
