/*
 * Drives the Ninja character, which calls the parent's Movement each frame with its own speed,
 * jump and gravity, plus a thrown object with no muzzle effect. Each frame it shows or hides the
 * shoot button from two shared flags and fires while Right Shift is held. It hides the button when
 * health is 1 or less or the exit flag is set. A shot disables the button at once, spawns the
 * object 0.4 s later and holds a 1 s cooldown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Ninja : Character_ParentScript
{
    public GameObject throwObject;
    public Transform PositionOfthrowObject;
    BoxCollider bCol;
    bool hit;
    bool health;
    public Button shootBtn;
    public GameObject canvasbtn,inChildren;

    bool check = true;
  
    void Awake()
    {
        if (SceneManager.GetActiveScene().name == "b_Menu")
        {
            canvasbtn.SetActive(false);
            shootBtn.enabled = false;
        }
    }
    void Start()
    {
        // The skinned mesh is assigned before base.start(), so it is already set when the parent
        // setup runs.
        skin = GetComponentInChildren<SkinnedMeshRenderer>();

        bCol = GetComponent<BoxCollider>();
        base.start();
        gravity = 16f;
        jumpForce = 15f;
        speed = 9f;
        nameOfFloatOf_Animation = "isHit";
        movementOfFloatOf_Animation = "isMoving";
        
    }

    // Update is called once per frame
    void Update()
    {

        if (LeveL_Manager.Lv_mg.shootbtn ||  Game_CON.shootbtn)
        {
            shootBtn.enabled = true;
            canvasbtn.SetActive(true);
        }
        else if (!LeveL_Manager.Lv_mg.shootbtn ||  !Game_CON.shootbtn)
        {
            shootBtn.enabled = false;
            canvasbtn.SetActive(false);
        }

        if (Input.GetKey(KeyCode.RightShift))
        {
            Shoot();

        }
     
        Movement();


        // Unlike the other shooters, the canvas is already hidden at health 1.
        if (public_Health.p_health.health <= 1)
        {
            canvasbtn.SetActive(false);

        }


        if (exit_door.ExitDoor.trueOrFalse)
        {
            canvasbtn.SetActive(false);
            HidButton(shootBtn);
        }

    }

    IEnumerator EnableBoxCollider()
    {
        yield return new WaitForSeconds(1);

        inChildren.GetComponent<BoxCollider>().enabled = true;

    }

    IEnumerator DelayShoot()
    {
        yield return new WaitForSeconds(1);

        check = true;
        shootBtn.GetComponent<Button>().interactable = true;
    }
    void OnTriggerEnter(Collider col)

    {
        base.OnTriggerEnter(col);
        
       
    }


    public void Shoot()
    {
        // The button is disabled and check turns false as soon as the shot starts.
        if (check)
        {
            StartCoroutine(Shooting());
            shootBtn.interactable = false;
        }
    } 

    IEnumerator Shooting()
    {
        check = false;
        Shoot_Anim();
        
        yield return new WaitForSeconds(0.4f);
       
        GameObject bullet = Instantiate(throwObject);

        bullet.transform.position = PositionOfthrowObject.position;
        bullet.transform.rotation = PositionOfthrowObject.rotation;

        StartCoroutine(DelayShoot());
    }
}
