/*
 * Vampire calls the parent's Movement and trigger handling, with speed 9, jump force 15 and
 * gravity 16.
 */
using UnityEngine;
using UnityEngine.UI;

public class Vampire : Character_ParentScript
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
