/*
 * Drives the pause and quit panels. The Submit button or Pause_Menu_Btns changes Time.timeScale,
 * toggles the panels and sets the static shootbtn flag, which is cleared while paused and set on
 * resume.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Game_CON : MonoBehaviour
{
    public GameObject pause_Plane, quit_Plane;
    internal static bool shootbtn { get; set; }
    void Start()
    {
       
    }

    void Update()
    {
        // Checking both panels keeps a held button from reopening the pause panel or showing
        // another ad every frame.
        if (Input.GetButton("Submit") && !pause_Plane.activeInHierarchy && !quit_Plane.activeInHierarchy)
        {
            shootbtn = false;
            Time.timeScale = 0.0f;
            pause_Plane.SetActive(true);
            AdmobInst.Instance.ShowAdIf_Ready();
        }
    }

    /// <summary>
    /// x picks the action: 1 pauses, 2 restarts the scene, 3 opens quit, 4 resumes, 5 goes back to
    /// pause and 6 leaves through exit_door; any other value does nothing.
    /// </summary>
    public void Pause_Menu_Btns(int x)
    {
        if (x==1)
        {
            shootbtn = false;
            pause_Plane.SetActive(true);
            Time.timeScale = 0.01f;
            AdmobInst.Instance.ShowAdIf_Ready();
        }
        else if (x==2)
        {
            music_Manager.instance.InGame_Music(true);
            shootbtn = false;
            // Time.timeScale is global and survives a scene load, so it is reset before reloading.
            Time.timeScale = 1.0f;
            pause_Plane.SetActive(false);
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
             
        }
        else if (x == 3)
        {
            pause_Plane.SetActive(false);
            quit_Plane.SetActive(true);
            
        }
        else if (x == 4)
        {
            shootbtn = true;
            Time.timeScale = 1.0f;
            pause_Plane.SetActive(false);
            music_Manager.instance.InGame_Music(true);
        }
        else if (x == 5)
        {
            pause_Plane.SetActive(true);
            quit_Plane.SetActive(false);

        }
        else if (x == 6)
        {
            PlayerPrefs.SetInt("timers", 1);
            PlayerPrefs.SetInt("DontShowFakeLoading", 1);

            Time.timeScale = 1.0f;
            exit_door.ExitDoor.Loading_(1);
            quit_Plane.SetActive(false);
        }
    }
}
