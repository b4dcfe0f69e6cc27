/*
 * Drives the Alien character, which calls the parent's Movement each frame with its own speed,
 * jump and gravity, and fires a projectile with a muzzle effect. Each frame it shows or hides the
 * shoot button from two shared flags, then hides it on exit or when health drops below 1. A shot
 * plays the animation, spawns the effect and the object after 0.4 s, then blocks further shots for
 * 2 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Alien : Character_ParentScript
{
    public Button shootBtn;

    public GameObject throwObject;
    public Transform PositionOfthrowObject;
    bool hit;
    bool health;

    public ParticleSystem BulletEffect;
    public GameObject canvasbtn;

    bool check = true;
    private void Awake()
    {
        // In the menu scene the shoot button and its canvas start hidden.
        if (SceneManager.GetActiveScene().name == "b_Menu")
        {
            shootBtn.enabled = false;
            canvasbtn.SetActive(false);
        }
    }
    void Start()
    {
        // The parent setup runs first, so the stats assigned after it are the ones this character
        // keeps.
        base.start();
        gravity = 16f;
        jumpForce = 15f;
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

        Movement();


        // Checked after the flags above, so on exit the button ends each frame hidden even when
        // shooting is allowed.
        if (exit_door.ExitDoor.trueOrFalse)
        {
            canvasbtn.SetActive(false);

            HidButton(shootBtn);
        }
        
        if (public_Health.p_health.health < 1)
        {
            canvasbtn.SetActive(false);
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
        // check blocks a new shot until DelayShoot resets it; Shooting makes the button
        // non-interactable as its first step.
        if (check)
        {
            StartCoroutine(Shooting());
        }
    } 
    IEnumerator Shooting()
    {
        shootBtn.interactable = false;
        Shoot_Anim();

        yield return new WaitForSeconds(0.4f);
        
        ParticleSystem ps = Instantiate(BulletEffect);
        GameObject bullet = Instantiate(throwObject);

        ps.transform.position = PositionOfthrowObject.position;
        ps.transform.localRotation = PositionOfthrowObject.rotation;

        bullet.transform.position = PositionOfthrowObject.position;
        bullet.transform.rotation = PositionOfthrowObject.rotation;

        check = false;
        ps.Play();
        // The effect is removed 0.2 s after it plays, and the 2 s cooldown re-enables shooting
        // about 2.4 s after the press.
        Destroy(ps.gameObject, 0.2f);
        StartCoroutine(DelayShoot());
    }
}
