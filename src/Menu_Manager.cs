/*
 * Drives the main menu scene. On load it reads saved progress from PlayerPrefs, shows the house
 * for the player's current region, and then either runs a timed fake loading screen or, when
 * returning from a level, jumps straight to that region's level plane. UI buttons call the public
 * methods, which start coroutines that play Animator states, wait fixed delays and swap which
 * panels are active, so each outgoing animation plays before panels change. Activite_House and
 * FromLevel share the same region tiers: below 5, 5-9, 10-14, and 15 and up. Music and button
 * sounds go through music_Manager.instance, which must exist before these methods run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Menu_Manager : MonoBehaviour
{
    private AsyncOperation Loading_Progress;
    public Text Bulb_Text, Loading_Text;
    /// <summary>
    /// Two particle systems, paused in Awake and started when the menu is revealed; the array needs
    /// at least two entries.
    /// </summary>
    public ParticleSystem[] ps;

    public Animator Cam_Movement;
    private bool Chackfor_Map;
    public GameObject Touch_To_Start_Image, charcter_Shop_Settings_Image;

    public GameObject Level_Selection_Plane, mainMap, Dungun_Plane, CastleWall_Plane, GreenPasture_Plane, RockyEnds_Plane;

    public GameObject Character_Plane;

    public GameObject mainSettings_Plane, Settings_Plane, Shop_Plane, About_Plane, Exit_Plane;

    /// <summary>
    /// One house per region, indexed 0 to 3 in tier order; Activite_House leaves at most one of
    /// them active.
    /// </summary>
    public GameObject[] Level_House;

    public GameObject instruction_Arrow_Background, instruction_Arrow;


    public bool PlayMusic;
    private int dontShowFakeLoading;
    /// <summary>
    /// Set in Awake to the most recently awakened menu, so other scripts can reach the menu through
    /// it.
    /// </summary>
    public static Menu_Manager m_Mangaer { get; set; }
    /// <summary>
    /// 1 while the character plane is shown, 0 after returning from it.
    /// </summary>
    internal int isAvater_Active;

    private Text GamePointText;
    private string levelToLoad;
    public int loadGamePoint;
    public GameObject languageCanvas;
    /// <summary>
    /// Copy of the saved firsTime key. 0 means first launch, which shows the language canvas;
    /// ProceedBtnFunction saves 2.
    /// </summary>
    public int firstTime;
    /// <summary>
    /// x and q hold the saved PassLevel. After Awake, y holds the larger of CheckLv and PassLevel.
    /// </summary>
    public int x, q,y=1;

    internal bool savework;
    private int instruction;

    private void Awake()
    {


        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install reads firstTime 0 and
        // PassLevel 0.
        firstTime = PlayerPrefs.GetInt("firsTime");
        instruction = PlayerPrefs.GetInt("instruction");
        y = PlayerPrefs.GetInt("CheckLv");
        q = x = PlayerPrefs.GetInt("PassLevel");

        // Keeps CheckLv at the larger of its stored value and PassLevel. For example, CheckLv 3
        // with PassLevel 7 stores 7, while CheckLv 9 with PassLevel 7 leaves 9. Both branches show
        // the house for PassLevel, not CheckLv.
        if (y <= q)
        {
            y = 0;
            y = y + q;
            Activite_House(x);
            PlayerPrefs.SetInt("CheckLv", y);
        }
        else
        {
            Activite_House(x);
        }

        m_Mangaer = this;
        Exit_Plane.SetActive(false);
        Loading_Text.enabled = false;
        // Particles stay paused until the loading delay ends or the return-from-level path starts
        // them.
        ps[0].Pause();
        ps[1].Pause();

        // Only a stored value of exactly 1 skips the fake loading and goes straight to the region
        // plane via FromLevel; this method and ExitFunc store 2.
        dontShowFakeLoading = PlayerPrefs.GetInt("DontShowFakeLoading");
        if (dontShowFakeLoading != 1) { StartCoroutine(Fake_Loading()); }
        else { StartCoroutine(FromLevel()); Loading_Text.enabled = false; ps[0].Play(); ps[1].Play(); BannerADs.Instance.OnCreateBannerView(); PlayerPrefs.SetInt("DontShowFakeLoading", 2); }


        loadGamePoint = PlayerPrefs.GetInt("GamePointText");
        Bulb_Text.text = loadGamePoint.ToString();

        PlayerPrefs.SetInt("DontShowFakeLoading", 2);

    }

    /// <summary>
    /// Called after the player picks a language. It saves the choice, plays the camera move and
    /// shows touch-to-start one second later. Only the saved key becomes 2; the firstTime field
    /// keeps its old value, so TouchTOStart_Btn still shows the instruction arrow in this session.
    /// </summary>
    public void ProceedBtnFunction()
    {
        Language.Instance.Savework();
        languageCanvas.SetActive(false);
        StartCoroutine(SupportFunc());
        Cam_Movement.Play("Cam Movement");
        PlayerPrefs.SetInt("firsTime", 2);
    }

    private IEnumerator SupportFunc()
    {
        yield return new WaitForSeconds(1);

        Touch_To_Start_Image.SetActive(true);
    }


    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // GetButton is true on every frame the Cancel input is held, so this keeps re-activating
        // the exit plane; ExitFunc(2) hides it.
        if (Input.GetButton("Cancel"))
        {
            Exit_Plane.SetActive(true);
        }
    }


    /// <summary>
    /// Moves from the title camera to the world map. It hides touch-to-start and slides in the
    /// character/shop/settings bar, then shows the map 0.2 s later. In a first-launch session
    /// (firstTime not 2), the arrow background appears 0.5 s after the map and the animated arrow
    /// 0.5 s after that.
    /// </summary>
    private IEnumerator TouchTOStart_Btn()
    {
        Cam_Movement.Play("Cam Movement focus");
        Touch_To_Start_Image.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        charcter_Shop_Settings_Image.SetActive(true);
        charcter_Shop_Settings_Image.GetComponent<Animator>().Play("ShareShop SlideIn");
        Level_Selection_Plane.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        mainMap.SetActive(true);
        Level_Selection_Plane.GetComponent<Animator>().Play("MapIn");
        Chackfor_Map = true;

        yield return new WaitForSeconds(0.5f);
        if (firstTime != 2)
        {
            instruction_Arrow_Background.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            instruction_Arrow.SetActive(true);
            instruction_Arrow.GetComponent<Animator>().Play("Instruction_Arrow");
        }


    }
    /// <summary>
    /// Used when returning from a level. It skips the map and opens the region plane that contains
    /// saved PassLevel x, using the same tiers as Activite_House; for example, x = 7 opens
    /// CastleWall_Plane. It ends by starting menu music at full volume.
    /// </summary>
    private IEnumerator FromLevel()
    {
        Cam_Movement.Play("Cam Standbye");
        Touch_To_Start_Image.SetActive(false);

        yield return new WaitForSeconds(0.3f);
        charcter_Shop_Settings_Image.SetActive(false);

        Level_Selection_Plane.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        mainMap.SetActive(false);

        if (x < 5)
        {
            Dungun_Plane.SetActive(true);
            Level_Selection_Plane.GetComponent<Animator>().Play("Dungun_PlaneIn");

        }
        else if (x > 4 && x < 10)
        {
            CastleWall_Plane.SetActive(true);
            Level_Selection_Plane.GetComponent<Animator>().Play("CastleWall_PlaneIn");

        }
        else if (x > 9 && x < 15)
        {
            GreenPasture_Plane.SetActive(true);
            Level_Selection_Plane.GetComponent<Animator>().Play("GreenPasture_PlaneIn");

        }
        else if (x > 14)
        {
            RockyEnds_Plane.SetActive(true);
            Level_Selection_Plane.GetComponent<Animator>().Play("RockyEnds_PlaneIn");

        }
        music_Manager.instance.playMenu_Music();
        music_Manager.instance.musicPlayer.volume = 1;

    }




    /// <summary>
    /// Hides every house, then re-shows the one for x's tier: index 0 for x below 5 (negatives
    /// included), 1 for 5-9, 2 for 10-14, and 3 for 15 and above. For example, x = 12 leaves only
    /// Level_House[2] active. If the array has no entry at the tier's index, every house stays
    /// hidden.
    /// </summary>
    private void Activite_House(int x)
    {
        if (x < 5)
        {
            for (int i = 0; i < Level_House.Length; i++)
            {
                Level_House[i].SetActive(false);
                if (i == 0)
                {
                    Level_House[i].SetActive(true);
                }
            }


        }
        else if (x > 4 && x < 10)
        {
            for (int i = 0; i < Level_House.Length; i++)
            {
                Level_House[i].SetActive(false);
                if (i == 1)
                {
                    Level_House[i].SetActive(true);
                }
            }


        }
        else if (x > 9 && x < 15)
        {
            for (int i = 0; i < Level_House.Length; i++)
            {
                Level_House[i].SetActive(false);
                if (i == 2)
                {
                    Level_House[i].SetActive(true);
                }
            }


        }
        else if (x > 14)
        {
            for (int i = 0; i < Level_House.Length; i++)
            {
                Level_House[i].SetActive(false);
                if (i == 3)
                {
                    Level_House[i].SetActive(true);
                }
            }
        }

    }

    /// <summary>
    /// x = 1 to 4 leaves the map for that region's plane (Dungun, CastleWall, GreenPasture,
    /// RockyEnds). x = -1 to -4 leaves that plane and returns to the map with the bar slid back in.
    /// Any other value only hides the instruction arrow. The 0.4 s wait lets the out animation play
    /// before panels are swapped.
    /// </summary>
    private IEnumerator EnableDisable_(int x)
    {
        // The instruction arrow is dismissed at the first region choice in a first-launch session.
        if (firstTime != 2)
        {
            instruction_Arrow_Background.SetActive(false);
            instruction_Arrow.SetActive(false);
        }

        if (x == 1)
        {
            Level_Selection_Plane.GetComponent<Animator>().Play("MapOut");
            charcter_Shop_Settings_Image.GetComponent<Animator>().Play("Character_Share_Settings_Shop SlideIn");
            yield return new WaitForSeconds(0.4f);
            charcter_Shop_Settings_Image.SetActive(false);
            mainMap.SetActive(false);
            Dungun_Plane.SetActive(true);
            Level_Selection_Plane.GetComponent<Animator>().Play("Dungun_PlaneIn");
        }
        else if (x == 2)
        {
            Level_Selection_Plane.GetComponent<Animator>().Play("MapOut");
            charcter_Shop_Settings_Image.GetComponent<Animator>().Play("Character_Share_Settings_Shop SlideIn");
            yield return new WaitForSeconds(0.4f);
            charcter_Shop_Settings_Image.SetActive(false);
            mainMap.SetActive(false);
            CastleWall_Plane.SetActive(true);
            Level_Selection_Plane.GetComponent<Animator>().Play("CastleWall_PlaneIn");

        }
        else if (x == 3)
        {
            Level_Selection_Plane.GetComponent<Animator>().Play("MapOut");
            charcter_Shop_Settings_Image.GetComponent<Animator>().Play("Character_Share_Settings_Shop SlideIn");
            yield return new WaitForSeconds(0.4f);
            charcter_Shop_Settings_Image.SetActive(false);
            mainMap.SetActive(false);
            GreenPasture_Plane.SetActive(true);
            Level_Selection_Plane.GetComponent<Animator>().Play("GreenPasture_PlaneIn");

        }
        else if (x == 4)
        {
            Level_Selection_Plane.GetComponent<Animator>().Play("MapOut");
            charcter_Shop_Settings_Image.GetComponent<Animator>().Play("Character_Share_Settings_Shop SlideIn");
            yield return new WaitForSeconds(0.4f);
            charcter_Shop_Settings_Image.SetActive(false);
            mainMap.SetActive(false);
            RockyEnds_Plane.SetActive(true);
            Level_Selection_Plane.GetComponent<Animator>().Play("RockyEnds_PlaneIn");

        }
        else if (x == -1)
        {
            Level_Selection_Plane.GetComponent<Animator>().Play("Dungun_PlaneOut");
            yield return new WaitForSeconds(0.4f);
            mainMap.SetActive(true);
            Level_Selection_Plane.GetComponent<Animator>().Play("MapIn");
            Dungun_Plane.SetActive(false);
            charcter_Shop_Settings_Image.SetActive(true);
            charcter_Shop_Settings_Image.GetComponent<Animator>().Play("ShareShop SlideIn");
        }
        else if (x == -2)
        {
            Level_Selection_Plane.GetComponent<Animator>().Play("CastleWall_PlaneOut");
            yield return new WaitForSeconds(0.4f);
            mainMap.SetActive(true);
            Level_Selection_Plane.GetComponent<Animator>().Play("MapIn");
            CastleWall_Plane.SetActive(false);
            charcter_Shop_Settings_Image.SetActive(true);
            charcter_Shop_Settings_Image.GetComponent<Animator>().Play("ShareShop SlideIn");
        }
        else if (x == -3)
        {
            Level_Selection_Plane.GetComponent<Animator>().Play("GreenPasture_PlaneOut");
            yield return new WaitForSeconds(0.4f);
            mainMap.SetActive(true);
            Level_Selection_Plane.GetComponent<Animator>().Play("MapIn");
            GreenPasture_Plane.SetActive(false);
            charcter_Shop_Settings_Image.SetActive(true);
            charcter_Shop_Settings_Image.GetComponent<Animator>().Play("ShareShop SlideIn");
        }
        else if (x == -4)
        {
            Level_Selection_Plane.GetComponent<Animator>().Play("RockyEnds_PlaneOut");
            yield return new WaitForSeconds(0.4f);
            mainMap.SetActive(true);
            Level_Selection_Plane.GetComponent<Animator>().Play("MapIn");
            RockyEnds_Plane.SetActive(false);
            charcter_Shop_Settings_Image.SetActive(true);
            charcter_Shop_Settings_Image.GetComponent<Animator>().Play("ShareShop SlideIn");
        }
    }

    /// <summary>
    /// k = 1 leaves the map for the character view and sets isAvater_Active only after the camera
    /// move; k = 2 reverses it at once. The checks are separate ifs, and any other k does nothing.
    /// </summary>
    private IEnumerator Enable_Disable_Character(int k)
    {

        if (k == 1)
        {
            Level_Selection_Plane.GetComponent<Animator>().Play("MapOut");
            charcter_Shop_Settings_Image.GetComponent<Animator>().Play("Character_Share_Settings_Shop SlideIn");
            yield return new WaitForSeconds(0.4f);
            charcter_Shop_Settings_Image.SetActive(false);
            mainMap.SetActive(false);
            Level_Selection_Plane.SetActive(false);
            Cam_Movement.Play("Cam MovementTo Character");

            yield return new WaitForSeconds(0.5f);
            Character_Plane.SetActive(true);
            isAvater_Active = 1;


        }
        if (k == 2)
        {
            isAvater_Active = 0;
            Character_Plane.SetActive(false);

            Cam_Movement.Play("Cam Movement focus");
            yield return new WaitForSeconds(0.5f);
            Level_Selection_Plane.SetActive(true);
            mainMap.SetActive(true);
            Level_Selection_Plane.GetComponent<Animator>().Play("MapIn");
            charcter_Shop_Settings_Image.SetActive(true);
            charcter_Shop_Settings_Image.GetComponent<Animator>().Play("ShareShop SlideIn");
        }
    }

    /// <summary>
    /// The map slides out; 0.4 s later the map is hidden and the bar slides away, and after another
    /// 0.2 s the settings panel opens. Settings__PlaneOut undoes these steps in reverse order.
    /// </summary>
    private IEnumerator Settings__PlaneIn()
    {

        Level_Selection_Plane.GetComponent<Animator>().Play("MapOut");
        yield return new WaitForSeconds(0.4f);
        mainMap.SetActive(false);
        charcter_Shop_Settings_Image.GetComponent<Animator>().Play("Character_Share_Settings_Shop SlideIn");
        yield return new WaitForSeconds(0.2f);
        mainSettings_Plane.SetActive(true);
        Settings_Plane.SetActive(true);
        Settings_Plane.GetComponent<Animator>().Play("Settings_PlaneIn");
    }

    private IEnumerator Settings__PlaneOut()
    {

        Settings_Plane.GetComponent<Animator>().Play("SettingsPanel");
        yield return new WaitForSeconds(0.4f);
        mainMap.SetActive(true);
        Level_Selection_Plane.GetComponent<Animator>().Play("MapIn");
        yield return new WaitForSeconds(0.3f);
        mainSettings_Plane.SetActive(false);
        Settings_Plane.SetActive(false);
        charcter_Shop_Settings_Image.GetComponent<Animator>().Play("ShareShop SlideIn");
    }




    /// <summary>
    /// Waits one second, then shows the loading text for a random 3 to 4 seconds. On a first launch
    /// (firstTime 0) it then shows the language canvas; otherwise it plays the camera move and
    /// shows touch-to-start. In both cases the particles start, and menu music begins half a second
    /// later.
    /// </summary>
    private IEnumerator Fake_Loading()
    {
        
        yield return new WaitForSeconds(1);

        Loading_Text.enabled = true;
        // Random.Range with float arguments returns a value from 3 to 4 inclusive.
        yield return new WaitForSeconds(Random.Range(3f, 4f));

        if (firstTime == 0)
        {
            languageCanvas.SetActive(true);
        }

        if (firstTime != 0)
        {
            Cam_Movement.Play("Cam Movement");
            Touch_To_Start_Image.SetActive(true);
        }

        Loading_Text.enabled = false;
        ps[0].Play();
        ps[1].Play();

        yield return new WaitForSeconds(0.5f);
        music_Manager.instance.playMenu_Music();
    }
    /// <summary>
    /// Only plays the out animation of region plane x (1 to 4) and finishes after one frame; it
    /// does not deactivate the plane or show any other panel.
    /// </summary>
    private IEnumerator Level_ToCharacter_(int x)
    {
        if (x == 1)
        {
            Level_Selection_Plane.GetComponent<Animator>().Play("Dungun_PlaneOut");
        }
        else if (x == 2)
        {
            Level_Selection_Plane.GetComponent<Animator>().Play("CastleWall_PlaneOut");
        }
        else if (x == 3)
        {
            Level_Selection_Plane.GetComponent<Animator>().Play("GreenPasture_PlaneOut");
        }
        else if (x == 4)
        {
            Level_Selection_Plane.GetComponent<Animator>().Play("RockyEnds_PlaneOut");
        }
        yield return null;

    }


    //..........................................Calling Of Function........................
    public void Cam_Move_TO_Map()
    {
        StartCoroutine(TouchTOStart_Btn());
    }
    /// <summary>
    /// The button sound plays before the transition; x follows the encoding of EnableDisable_.
    /// </summary>
    public void Enable_Disable_(int x)
    {
        music_Manager.instance.BtnPress_Music();
        StartCoroutine(EnableDisable_(x));
    }

    public void FromLevel_MoveToCharacter_(int x)
    {
        StartCoroutine(Level_ToCharacter_(x));
    }

    public void Enable_Disable_Character_Plane(int k)
    {
        music_Manager.instance.BtnPress_Music();
        StartCoroutine(Enable_Disable_Character(k));
    }
    /// <summary>
    /// x = 1 opens and x = 0 closes settings with animations; 2 and 3 show and hide the About panel
    /// directly.
    /// </summary>
    public void Settings_Btn(int x)
    {
        music_Manager.instance.BtnPress_Music();
        if (x == 1)
        {
            StartCoroutine(Settings__PlaneIn());
        }
        else if (x == 0)
        {

            StartCoroutine(Settings__PlaneOut());
        }
        else if (x == 2)
        {

            About_Plane.SetActive(true);
        }
        else if (x == 3)
        {

            About_Plane.SetActive(false);
        }
    }

    public void Shop_Btn(int x)
    {
        music_Manager.instance.BtnPress_Music();
        if (x == 1)
        {
            Shop_Plane.SetActive(true);
        }
        else if (x == 0)
        {
            Shop_Plane.SetActive(false);
        }
    }


    /// <summary>
    /// The flag is written before the choice, so cancelling also stores 2. x = 1 quits the
    /// application, which has no effect in the editor; x = 2 closes the exit dialog.
    /// </summary>
    public void ExitFunc(int x)
    {
        PlayerPrefs.SetInt("DontShowFakeLoading", 2);
        music_Manager.instance.BtnPress_Music();
        if (x == 1)
        {
            Application.Quit();
        }
        else if (x == 2)
        {
            Exit_Plane.SetActive(false);
        }

    }

    /// <summary>
    /// Opens an external web page in the system browser.
    /// </summary>
    public void Openurl()
    {
        Application.OpenURL("https://studio.example/game/privacy-policy.html");
    }
}
