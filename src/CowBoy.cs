/*
 * Drives the CowBoy character, which calls the parent's Movement each frame with its own speed,
 * jump and gravity, plus a projectile shot with a muzzle effect. Each frame it shows or hides the
 * shoot button from two shared flags and lets the Space key fire. It hides the button when health
 * drops below 1 or the exit flag is set. A shot waits 0.5 s for the animation, spawns the effect
 * and the object at the throw point, and then holds a 2 s cooldown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CowBoy : Character_ParentScript
{

    public GameObject throwObject;
    public Transform PositionOfthrowObject;
    public Button shootBtn;
    public ParticleSystem BulletEffect;
    bool hit;
    bool health;
    public GameObject canvasbtn;

    bool check = true;

    void Awake()
    {
        // The button and its canvas start hidden in both the menu and intro scenes.
        if (SceneManager.GetActiveScene().name == "b_Menu"|| SceneManager.GetActiveScene().name == "a_Intro")
        {
            canvasbtn.SetActive(false);
            shootBtn.enabled = false;
        }
    }
    void Start()
    {
        base.start();
        gravity = 16f;
        jumpForce = 14f;
        speed = 9f;
        nameOfFloatOf_Animation = "isHit";
        movementOfFloatOf_Animation = "isMoving";
    
    }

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

        // The Space key is a keyboard path to the same shot, and it starts a cooldown here as well
        // as at the end of Shooting.
        if (check && Input.GetKey(KeyCode.Space))
        {
            Shoot();
            StartCoroutine(DelayShoot());
        }
        
       
        if (public_Health.p_health.health < 1)
        {
            canvasbtn.SetActive(false);

        }
        Movement();

        // Runs after movement and the flag check, so on exit the button ends each frame hidden.
        if (exit_door.ExitDoor.trueOrFalse)
        {
            canvasbtn.SetActive(false);
            HidButton(shootBtn);
        }
    }
    void OnTriggerEnter(Collider col)

    {
        base.OnTriggerEnter(col);
        if (col.gameObject.CompareTag("ExitDoor"))
        {
            canvasbtn.SetActive(false);
            shootBtn.GetComponent<Button>().enabled = false;
        }
    }
    IEnumerator DelayShoot()
    {
        yield return new WaitForSeconds(2);

        check = true;
        shootBtn.GetComponent<Button>().interactable = true;
    }
    public void Shoot()
    {
        if (check)
        {
            StartCoroutine(Shooting());
        }
    }
    IEnumerator Shooting()
    {
        shootBtn.interactable = false;
        check = false;
        Shoot_Anim();

        yield return new WaitForSeconds(0.5f);

        ParticleSystem ps = Instantiate(BulletEffect);
        GameObject bullet = Instantiate(throwObject);

        ps.transform.position = PositionOfthrowObject.position;
        bullet.transform.position = PositionOfthrowObject.position;

        ps.transform.localRotation = PositionOfthrowObject.rotation;
        bullet.transform.rotation = PositionOfthrowObject.rotation;

        ps.Play();
        Destroy(ps.gameObject, 0.2f);
        StartCoroutine(DelayShoot());
    }
}
