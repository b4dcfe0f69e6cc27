/*
 * Pans the camera to a hint point when this trigger touches a censor zone, shows that hint, and
 * brings the camera back when Done is pressed. OnTriggerEnter saves the current camera position
 * into Cam_Pos, sets change and starts Cam_Rolling_1. The coroutine raises a check flag that
 * Update uses to move the camera every frame, then shows the instruction and destroys the censor.
 * Done sets isDone, and Update moves the camera back to Cam_Pos before handing control back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Cam1 : MonoBehaviour
{

    public GameObject Main_Cam, GameControl;
    public GameObject[] Censor, instruction;
    public Transform Cam_Pos, new_Position_1, new_Position_2, new_Position_3;
    /// <summary>
    /// Step in world units per frame for every pan, not scaled by time. A 6-unit pan takes 60
    /// frames, which is one second at 60 frames per second and well inside the 2.5 to 3 second
    /// waits.
    /// </summary>
    float panStep = 0.1f;
    bool isDone, check, check1, check2;
    private Vector3 pos;
    public int change;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame

    void Update()

    {

        if (check)
        {
           
            FirstMovement();
        }
        if (check1)
        {
            SecondMovement();
        }
        if (check2)
        {
            ThirdtMovement();
        }

        if (isDone) //turnonincase of conclusion stageback being true
        {
            Conclude();
            // MoveTowards lands exactly on the target on its last step, so this equality does
            // become true, and clearing isDone restores control only once.
            if (Cam_Pos.position == Main_Cam.transform.position)
            {
                GameControl.SetActive(true);
                Main_Cam.GetComponent<CameraController>().enabled = true;
                isDone = false;
            }
        }
    }
    public void Done()  //turnonincase of the conclusion function called by done Btn bieng pressed
    {

        isDone = true;
        instruction[0].SetActive(false);
        instruction[1].SetActive(false);
        instruction[2].SetActive(false);
    }


    void Conclude() //conclusion function
    {

        Main_Cam.transform.position = Vector3.MoveTowards(Main_Cam.transform.position, Cam_Pos.position, panStep);

    }
    //Censoorship cordinates
    void FirstMovement()

    {

        Main_Cam.transform.position = Vector3.MoveTowards(Main_Cam.transform.position, new_Position_1.position, panStep);

    }
    void SecondMovement()

    {

        Main_Cam.transform.position = Vector3.MoveTowards(Main_Cam.transform.position, new_Position_2.position, panStep);

    }
    void ThirdtMovement()

    {

        Main_Cam.transform.position = Vector3.MoveTowards(Main_Cam.transform.position, new_Position_3.position, panStep);

    }

    // Cammenta moving Coroutine, if one,will not work for numbers 2 and 3, if two, will not work for numbers 3 and 1
    IEnumerator Cam_Rolling_1()

    {

        GameControl.SetActive(false);

        yield return new WaitForSeconds(0.5f);

        if (change == 1)
        {

            check = true;
            
            // CameraController stays disabled until the return pan in Update has finished.
            Main_Cam.GetComponent<CameraController>().enabled = false;
            FirstMovement();
            yield return new WaitForSeconds(3f);
            instruction[0].SetActive(true);

            

            check = false;
            Destroy(Censor[0]);
            change = 0;


        }

        else if (change == 2)
        {

            check1 = true;
            Main_Cam.GetComponent<CameraController>().enabled = false;
            SecondMovement();
            yield return new WaitForSeconds(2.5f);
            instruction[1].SetActive(true);
            
            check1 = false;
            Destroy(Censor[1]);
            change = 0;
        }
        else if (change == 3)
        {
            // Unlike the other two cases, the flag for this pan was already raised in
            // OnTriggerEnter, so Update starts moving the camera before the 0.5 second wait ends.
            Main_Cam.GetComponent<CameraController>().enabled = false;
            ThirdtMovement();
            yield return new WaitForSeconds(3f);
            instruction[2].SetActive(true);

            
            check2 = false;
            Destroy(Censor[2]);
            change = 0;
        }
        yield return new WaitForSeconds(1.5f);
    }

    private void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.CompareTag("Censor_1"))
        {
            // Cam_Pos is a Transform, so this moves that object in the scene to mark where the
            // camera returns after Done.
            Cam_Pos.position = Main_Cam.transform.position;
            change = 1;


            // The coroutine is started by its name string, so renaming Cam_Rolling_1 without
            // changing these strings breaks every pan.
            StartCoroutine("Cam_Rolling_1");

        }


        else if (col.gameObject.CompareTag("Censor_2"))
        {

            Cam_Pos.position = Main_Cam.transform.position;
            change = 2;


            StartCoroutine("Cam_Rolling_1");



        }

        else if (col.gameObject.CompareTag("Censor_3"))
        {
            Cam_Pos.position = Main_Cam.transform.position;
            change = 3;
            check2 = true;
            StartCoroutine("Cam_Rolling_1");
        }
    }
}
