/*
 * Robot calls the parent's Movement with speed 7, jump force 16 and gravity 16, and each frame
 * turns off and hides its shoot button once either exit flag is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class Robot : Character_ParentScript
{
    public Button shootBtn;
    bool hit;
    bool health;
    bool check = true;
    void Start()
    {
        base.start();
        gravity = 16f;
        jumpForce = 16f;
        speed = 7f;
        nameOfFloatOf_Animation = "isHit";
        movementOfFloatOf_Animation = "isMoving";
        
    }
    void Update()
    {
        Movement();

        if (exit_door.ExitDoor.Exit_Level)
        {
            shootBtn.enabled = false;
        }

        if (exit_door.ExitDoor.trueOrFalse)
        {

            HidButton(shootBtn);
        }
    }

    void OnTriggerEnter(Collider col)   
    {
        base.OnTriggerEnter(col);
        
    }
}
