/*
 * Raybarn calls the parent's Movement and trigger handling, tuned to speed 9, jump force 14 and
 * gravity 16.
 */
using UnityEngine;
using UnityEngine.UI;

public class Raybarn : Character_ParentScript
{

    bool hit;
    bool health;
    bool check = true;
    void Start()
    {
        base.start();
        gravity = 16f;
        jumpForce = 14f;
        speed = 9f;
        nameOfFloatOf_Animation = "isHit";
        movementOfFloatOf_Animation = "isMoving";
    }

    // Update is called once per frame
    void Update()
    {
        Movement();
    }

    void OnTriggerEnter(Collider col)   
    {
        base.OnTriggerEnter(col);
        
    }
}
