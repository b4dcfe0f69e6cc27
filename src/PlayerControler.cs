/*
 * Player controller built on Character_ParentScript: it sets movement constants, keeps a pool
 * holding one projectile, fires it on Space with a two-second cooldown, and each frame runs the
 * inherited Movement before pulling the player toward two target points at the current force.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class PlayerControler : Character_ParentScript
{
    private float force;
    public GameObject throwObject;
    public Transform PositionOfthrowObject;
    public float throwSpeed;
    public Transform new_F_Position;
    public Transform new_B_Position;

    private bool hit;
    private bool health;

    /// <summary>
    /// Pool of pre-made projectiles; Start fills it with one, so at most one can be active at a
    /// time.
    /// </summary>
    private List<GameObject> bullets;
    /// <summary>
    /// Fire gate, false during the two-second cooldown that each shot starts.
    /// </summary>
    private bool check = true;
    
    // Use this for initialization
    void Start()
    {
        bullets = new List<GameObject>();
        start();
        gravity = 16f;
        jumpForce = 15;
        speed = 7;

        nameOfFloatOf_Animation = "isHit";
        movementOfFloatOf_Animation = "IsMoving";
        

        for (int i = 0; i < 1; i++)
        {
            GameObject bullet = Instantiate(throwObject);
            bullet.SetActive(false);
            bullets.Add(bullet);

        }

    }

    // Update is called once per frame
    void Update()
    {
        // Holding Space fires again as soon as the gate reopens, about every two seconds, because
        // GetKey reports the key on every frame it is held.
        if(check == true)
        {
            if (Input.GetKey(KeyCode.Space))
            {
                Shoot();
                check = false;
                StartCoroutine(DelayShoot());
            }
        }
        Movement();

        ChangeDirection_To_f();
        ChangeDirection_To_b();
    }

    IEnumerator DelayShoot()
    {
        yield return new WaitForSeconds(2f);
        check = true;
    }

    private void OnTriggerEnter(Collider col)
    {
        base.OnTriggerEnter(col);
        
    }

    /// <summary>
    /// Sets force for two seconds and then returns it to 0; with force 0, MoveTowards takes a zero
    /// step and the pull stops.
    /// </summary>
    IEnumerator PosChanged()
    { 
        force = 25;
        yield return new WaitForSeconds(2);
        force = 0;
    }

    /// <summary>
    /// Both direction methods run every frame in order, so while force is above 0 the player steps
    /// toward the front point and then toward the back point within the same frame.
    /// </summary>
    void ChangeDirection_To_f()
    {
        transform.position = Vector3.MoveTowards(transform.position, new_F_Position.position, force * Time.deltaTime);
    }
    void ChangeDirection_To_b()
    {
        transform.position = Vector3.MoveTowards(transform.position, new_B_Position.position, force * Time.deltaTime);
    }
    IEnumerator ChangePosition_Boom()
    {
        force = 30;
        yield return new WaitForSeconds(1f);
        force = 0;
    }

   
    void Shoot()
    {

        // The shot is skipped while the pooled projectile is still active; otherwise it is placed
        // at PositionOfthrowObject before activation so it appears there.
        for (int i = 0; i < 1; i++)
        {

            if (!bullets[i].activeInHierarchy)
            {


                bullets[i].transform.position = PositionOfthrowObject.position;
                bullets[i].transform.rotation = PositionOfthrowObject.rotation;
                bullets[i].SetActive(true);
            }
        }
    }
}
