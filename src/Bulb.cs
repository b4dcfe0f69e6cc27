/*
 * Adds points when the player touches this pickup: the bulb spins and flies toward a tagged
 * scoreboard transform, the score text pulses, and the object is destroyed 1.5 seconds later.
 * GamePointText is the shared score, because Update re-reads GamePoint from it every frame. Points
 * other scripts write there are therefore kept before the next pickup adds to it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Bulb : Item
{
    public int GamePoint;
    bool move;
    float speed=70;
    
    Transform Bulb_Image;

    public bool pick_Bulb;
    
    /// <summary>
    /// Set in Awake, so with several bulbs in a scene it refers to whichever one ran Awake last.
    /// </summary>
    public static Bulb p_buib { get; set; }

    int loadGamePoint;

    Text GamePointText;



    void Awake()
    {
        p_buib = this;


    }
    void Start()
    {
        // Moving the bulb to scoreboard
        Bulb_Image = GameObject.FindGameObjectWithTag("bulb_MoveOut").GetComponent<Transform>();

        GamePointText = GameObject.FindGameObjectWithTag("GamePointText").GetComponent<Text>();
        // Writes loadGamePoint into both the text and the field so they agree before the first
        // Update re-reads the text.
        GamePointText.text = loadGamePoint.ToString();
        GamePoint = loadGamePoint;

    }




    // Update is called once per frame

    void Update()
    {
        Rotation();
        if (move)
        {
            changePos();
        }
        // int.Parse needs whole-number text; Zombie writes sums of whole-number doubles, which
        // still print without decimals.
        GamePoint = int.Parse(GamePointText.text);

    }

    private void OnTriggerEnter(Collider col)
    {
        
        // if we collided with player
        if (col.gameObject.CompareTag("PlayerR"))
        {
            
            StartCoroutine(ScaleBulb());
            move = true;
            base.OnTriggerEnter(null);
            music_Manager.instance.BulbSound();

            // Points depend on the scene name: levels 1–4 add 1, 6–9 add 2, 11–14 add 3 and 16–19
            // add 5, while levels 5, 10, 15 and 20 add 5, 10, 15 and 20. An unlisted scene adds
            // nothing, but the bulb still flies off and is destroyed. For example, a score of 7 on
            // Level_10 becomes 17.
            if (SceneManager.GetActiveScene().name == "Level_1" ||
              SceneManager.GetActiveScene().name == "Level_2" ||
              SceneManager.GetActiveScene().name == "Level_3" ||
              SceneManager.GetActiveScene().name == "Level_4")
            {
                GamePoint = GamePoint + 1;
                GamePointText.text = GamePoint.ToString();
            }
            else if (SceneManager.GetActiveScene().name == "Level_6" ||
                SceneManager.GetActiveScene().name == "Level_7" ||
                SceneManager.GetActiveScene().name == "Level_8" ||
                SceneManager.GetActiveScene().name == "Level_9" )
            {
                GamePoint = GamePoint + 2;
                GamePointText.text = GamePoint.ToString();
            }
            else if (SceneManager.GetActiveScene().name == "Level_11" ||
                SceneManager.GetActiveScene().name == "Level_12" ||
                SceneManager.GetActiveScene().name == "Level_13" ||
                SceneManager.GetActiveScene().name == "Level_14" )
            {
                GamePoint = GamePoint + 3;
                GamePointText.text = GamePoint.ToString();
            }
            else if (SceneManager.GetActiveScene().name == "Level_16" ||
               SceneManager.GetActiveScene().name == "Level_17" ||
               SceneManager.GetActiveScene().name == "Level_18" ||
               SceneManager.GetActiveScene().name == "Level_19")
            {
                GamePoint = GamePoint + 5;
                GamePointText.text = GamePoint.ToString();
            }
            
            else if (SceneManager.GetActiveScene().name == "Level_5")
            {
                GamePoint = GamePoint + 5;
                GamePointText.text = GamePoint.ToString();
            }
            
            else if (SceneManager.GetActiveScene().name == "Level_10")
            {
                GamePoint = GamePoint + 10;
                GamePointText.text = GamePoint.ToString();
            }
            else if (SceneManager.GetActiveScene().name == "Level_15")
            {
                GamePoint = GamePoint + 15;
                GamePointText.text = GamePoint.ToString();
            }
            else if (SceneManager.GetActiveScene().name == "Level_20")
            {
                GamePoint = GamePoint + 20;
                GamePointText.text = GamePoint.ToString();
            }


            // The delay leaves time for the 0.6 second text pulse and the flight to the scoreboard
            // before removal.
            Destroy(gameObject, 1.5f);
        }
    }


   
    IEnumerator ScaleBulb()
    {
        // Grows the score text to 1.5 times after 0.3 seconds and restores it 0.3 seconds later.
        yield return new WaitForSeconds(.3f);
        GamePointText.transform.localScale = new Vector2(1.5f, 1.5f);
        yield return new WaitForSeconds(.3f);
        GamePointText.transform.localScale = new Vector2(1f, 1f);
       
    }
   



    void changePos()
    {
        // Spins 45 degrees per frame about Y, so spin speed follows frame rate. MoveTowards
        // advances 70 units per second and stops exactly on the target without overshooting.
        transform.Rotate(0, 45, 0);
        transform.position = Vector3.MoveTowards(transform.position, Bulb_Image.position, speed * Time.deltaTime);
    }
}
