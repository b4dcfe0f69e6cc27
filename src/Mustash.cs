/*
 * Mustash calls the parent's Movement and trigger handling, set to speed 9, jump force 15 and
 * gravity 16.
 */
using UnityEngine;


public class Mustash : Character_ParentScript
{


    bool hit;
    bool health;
    void Start()
    {
        base.start();
        gravity = 16f;
        jumpForce = 15f;
        speed = 9f;
        nameOfFloatOf_Animation = "isHit";
        movementOfFloatOf_Animation = "isMoving";

        
    }
    void Update()
    {
        Movement();
    }

    void OnTriggerEnter(Collider col)   
    {
        base.OnTriggerEnter(col);

    }
}
