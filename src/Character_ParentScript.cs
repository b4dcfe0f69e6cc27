/*
 * Base behaviour for the player avatar. Its lowercase start is not a Unity message, so a subclass
 * must call it to cache the CharacterController, Animator, skinned mesh and the "feet" object
 * before calling Movement each frame. Movement turns cross-platform and keyboard input into jump,
 * gravity and horizontal motion, feeds two animator floats whose parameter names subclasses set,
 * and triggers dust, checkpoint return, death and the level timer. Contact with "Enemy_Body",
 * "Thorn" or "_tnt_Effect" kills the player at health 1 or less; otherwise HitEnemy hides the
 * player, glides it back to current_checkpoint and then subtracts health.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;

public class Character_ParentScript : MonoBehaviour
{
    /// <summary>
    /// Set in start, so it points at the most recent instance whose start ran.
    /// </summary>
    public static Character_ParentScript Character_Parent { get; set; }
    ParticleSystem hitDust;
    internal SkinnedMeshRenderer skin;
    private CharacterController controler;
    private bool onGround;
    internal float verticalVelocity;
    internal float gravity;
    internal float jumpForce;
    internal float speed;
    Animator ain;
    private float jumpVelocity;
    internal Vector3 moveVector;
    float ph;
    internal string nameOfFloatOf_Animation;
    internal string movementOfFloatOf_Animation;
    private bool yorn;
    /// <summary>
    /// Instantiate appends "(Clone)" to an object's name, so these strings are matched against
    /// gameObject.name to pick hit damage.
    /// </summary>
    string ninja = "ninja(Clone)";
    string vampire = "vampire(Clone)";
    string alien = "alien(Clone)";
    string dodie = "dodie(Clone)";
    string robot = "robot(Clone)";
    string Cowboy = "cowboy(Clone)";
    string femaleSmilly = "femalesmilly(Clone)";
    string smile = "smile(Clone)";
    string raybarn = "raybarn(Clone)";
    string mustash = "mustash(Clone)";

    /// <summary>
    /// While true, Movement calls _CheckPoint each frame to glide toward current_checkpoint.
    /// </summary>
    internal bool returningToCheckpoint;
    private GameObject feet_boxcollider;

    internal Transform Spawnpoint1;
    internal Transform current_checkpoint;
    internal Transform Spawnpoint2;
    internal Transform Spawnpoint3;
    internal GameObject checkpointreached;

    protected void start()
    {
        Character_Parent = this;
        feet_boxcollider = GameObject.FindWithTag("feet");
        controler = GetComponent<CharacterController>();
        ain = GetComponent<Animator>();
        skin = GetComponentInChildren<SkinnedMeshRenderer>();
    }

    /// <summary>
    /// Per-frame step: on the ground the jump axis times jumpForce sets vertical velocity, and in
    /// the air gravity * deltaTime is subtracted. gravity, jumpForce, speed and both animator
    /// parameter names must be set first.
    /// </summary>
    protected void Movement()
    {
        shootYesorNo();
        if (controler.isGrounded)
        {
            jumpVelocity = CrossPlatformInputManager.GetAxis("Jump") * jumpForce;
            verticalVelocity = jumpVelocity;
            // Runs after the axis value, so holding W or Up replaces it with the full jumpForce.
            MoveVertical();
            ain.SetFloat(nameOfFloatOf_Animation, verticalVelocity);
        }
        else if (!controler.isGrounded)
        {
            verticalVelocity -= gravity * Time.deltaTime;
            ain.SetFloat(nameOfFloatOf_Animation, verticalVelocity);
        }
        else
        {
            verticalVelocity -= gravity * Time.deltaTime;
            ain.SetFloat(nameOfFloatOf_Animation, verticalVelocity);
        }

        ph = CrossPlatformInputManager.GetAxis("Horizontal");
        moveVector = new Vector3(ph * speed, 0, 0);
        moveVector.y = verticalVelocity;
        // A or D replaces the cross-platform horizontal value with Input.GetAxis("Horizontal") *
        // speed.
        MoveHorizontal();
        ain.SetFloat(movementOfFloatOf_Animation, moveVector.x);
        // Velocity is scaled by deltaTime here, so moveVector is in units per second.
        controler.Move(moveVector * Time.deltaTime);

        if (SceneManager.GetActiveScene().name == "b_Menu")
        {


        }
        else if (verticalVelocity <= -13)
        {
            LeveL_Manager.Lv_mg.Dust_Particle();
        }


        if (returningToCheckpoint)
        {
            _CheckPoint();
        }

        // Checked every frame, so AvaterDead runs again on each frame that health stays at 0.
        if (public_Health.p_health.health == 0)
        {
            AvaterDead();

        }

        LeveL_Manager.Lv_mg.GameTimerOver();

    }

    internal void MoveHorizontal()
    {
        if (Input.GetKey(KeyCode.A))
        {
            moveVector.x = Input.GetAxis("Horizontal") * speed;
        }
        if (Input.GetKey(KeyCode.D))
        {
            moveVector.x = -Input.GetAxis("Horizontal") * -speed;
        }
    }
    internal void MoveVertical()
    {
        if (Input.GetKey(KeyCode.UpArrow))
        {
            verticalVelocity = jumpForce;
        }
        if (Input.GetKey(KeyCode.W))
        {
            verticalVelocity = jumpForce;
        }
    }

    public void Shoot_Anim()
    {
        StartCoroutine(Shoot_Time());
    }

    public bool shootYesorNo()
    {
        if (moveVector.x == 0 && verticalVelocity <= -13 && verticalVelocity >= 0.9f)
        {
            yorn = true;

        }
        else
        {
            yorn = false;
        }
        return yorn;
    }

    IEnumerator Shoot_Time()
    {
        ain.SetBool("Shoot", true);
        yield return new WaitForSeconds(0.5f);
        ain.SetBool("Shoot", false);
    }

    public void hasHitEnemy()
    {
        StartCoroutine(HitEnemy());
    }
    public void AvaterDead()
    {
        LeveL_Manager.Lv_mg.GameOver();
        music_Manager.instance.PlayerDead_Music();
        music_Manager.instance.InGame_Music(false);
        StartCoroutine(PlayerDead());
    }

    /// <summary>
    /// Hides the player and disables its controller and feet object, plays dust for 1 s, then sets
    /// returningToCheckpoint for 2 s. After that it restores the player and subtracts damage, which
    /// is 1, or 2 for the femalesmilly, smile and raybarn clones.
    /// </summary>
    IEnumerator HitEnemy()
    {
        music_Manager.instance.EnemyDead();
        int damage = 1;
        feet_boxcollider.SetActive(false);
        // The dust system is fetched from the level manager on each hit and moved to the player
        // before playing.
        hitDust = LeveL_Manager.Lv_mg.Dusthit;
        var nameee = gameObject.name;
        if (nameee == ninja || nameee == vampire)
        {
        }
        else if (nameee == femaleSmilly || nameee == smile || nameee == raybarn)
        {
            damage = 2;
        }
        else
        if (nameee == robot || nameee == Cowboy || nameee == mustash)
        {
        }
        else
        if (nameee == alien)
        {
        }
        else
        if (nameee == dodie)
        {
        }
        skin.enabled = false;
        controler.enabled = false;
        hitDust.transform.position = transform.position;
        hitDust.Play();
        yield return new WaitForSeconds(1);
        returningToCheckpoint = true;
        hitDust.Stop();
        yield return new WaitForSeconds(2);
        // Cleared here even when _CheckPoint has not reached the target within the 2 s.
        returningToCheckpoint = false;
        controler.enabled = true;
        skin.enabled = true;
        feet_boxcollider.SetActive(true);
        public_Health.p_health.Subtract_from_Health(damage);
    }

    /// <summary>
    /// Disables movement and hides the mesh before calling Add_to_Health on the health object.
    /// </summary>
    IEnumerator PlayerDead()
    {
        controler.enabled = false;
        skin.enabled = false;
        public_Health.p_health.Add_to_Health();
        yield return null;
    }
    IEnumerator hasHitCheckPoint()
    {
        yield return new WaitForSeconds(1);
    }
    /// <summary>
    /// The three checks are separate ifs, so one collider matching more than one test runs the
    /// damage path more than once.
    /// </summary>
    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Enemy_Body"))
        {

            if (public_Health.p_health.health <= 1)
            {

                print("Hit Enemy_Body");
                AvaterDead();
            }
            else
            {
                hasHitEnemy();
            }
        }
        if (col.gameObject.CompareTag("Thorn"))
        {
            if (public_Health.p_health.health <= 1)
            {
                print("Hit thorn");
                AvaterDead();
            }
            else
            {
                hasHitEnemy();
            }

        }
        if (col.gameObject.name == "_tnt_Effect")
        {

            if (public_Health.p_health.health <= 1)
            {
                print("Hit Fire");
                AvaterDead();
            }
            else
            {
                hasHitEnemy();
            }

        }
    }
    /// <summary>
    /// Applies the same death-or-hit rule as the triggers for callers outside the collision path.
    /// </summary>
    public void CheckWeatherDead()
    {
        if (public_Health.p_health.health <= 1)
        {
            print("Hit Fire");
            AvaterDead();
        }
        else
        {
            hasHitEnemy();
        }
    }
    /// <summary>
    /// Moves at 90 units per second; 45 units at 60 fps takes 30 frames. MoveTowards returns the
    /// target exactly once within one step, so the equality test can succeed and fire the
    /// checkpoint emitter and sound.
    /// </summary>
    void _CheckPoint()
    {
        transform.position = Vector3.MoveTowards(transform.position, current_checkpoint.position, 90f * Time.deltaTime);
        if (transform.position == current_checkpoint.position)
        {
            returningToCheckpoint = false;
            checkpointreached.GetComponent<Check_point>().Emitter();
            music_Manager.instance.CheckPointEffect();
        }
    }
    /// <summary>
    /// Snaps to current_checkpoint and re-enables the controller, mesh and feet object that
    /// HitEnemy and PlayerDead turn off.
    /// </summary>
    public void LastCheckpoint()
    {
        transform.position = current_checkpoint.position;
        controler.enabled = true;
        skin.enabled = true;
        feet_boxcollider.SetActive(true);
    }

    /// <summary>
    /// Disables the given button's component while exit_door.ExitDoor.trueOrFalse is true; it never
    /// re-enables it.
    /// </summary>
    public void HidButton(UnityEngine.UI.Button x)
    {
        if (exit_door.ExitDoor.trueOrFalse)
        {
            x.GetComponent<UnityEngine.UI.Button>().enabled = false;
        }
    }
}
