/*
 * Runs one level's interface and flow through a single instance that other scripts reach via
 * Lv_mg. On start it applies the saved language and slides the objective panel in and out. On
 * timed levels it then starts a countdown whose label text doubles as the timeout signal, which is
 * polled every frame. Gate checks read key and gate flags from other singletons; once the exit
 * flag is set they run the level-pass sequence, which stops the timer, shows the bulb count and
 * reveals stars. Game over, checkpoint countdowns, ad requests and scene loading are driven by UI
 * buttons calling the public methods.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Cinemachine;

public class LeveL_Manager : MonoBehaviour
{
    /// <summary>
    /// Language code read in Awake. Values 1 to 7 select a translation in Languages, and a stored 0
    /// becomes 1.
    /// </summary>
    internal int currentLanguage;
    /// <summary>
    /// Set to the newest instance in Awake, so other scripts reach whichever manager woke last in
    /// the scene.
    /// </summary>
    public static LeveL_Manager Lv_mg { get; set; }
    public CinemachineVirtualCamera vCam1;
    public CinemachineVirtualCamera vCam2;
    /// <summary>
    /// Indexed by role: 0 is ground dust on scenes Level_1 to Level_20, 1 is ground dust on any
    /// other scene, and 2 is the enemy death burst.
    /// </summary>
    public ParticleSystem[] Dust;
    public ParticleSystem Dusthit;
    public GameObject[] Fire_Position;
    private GameObject PlayerPosition;
    internal int numKey = 1;
    internal bool key_silver;
    internal bool exit_Door;
    internal bool Gold_Key;
    internal bool open_Gate;
    public GameObject GameTimer;

    private Transform Focus_Player;

    //-----BulbText
    public Text GameBulbText;
    /// <summary>
    /// Shows the countdown as "0M:SS". The text "TimeOut" written by timer is the only signal
    /// GameTimerOver sees, checked each frame.
    /// </summary>
    public Text GameMin;
    private Text GameSce;

    private AudioSource PlaySting;
    private string convertText;

    private double BulbText;
    private double current_Bulb_Count;
    private Transform Ground_Dust;
    /// <summary>
    /// Transform of the first Enemy-tagged object found in Awake.
    /// </summary>
    private Transform enemyDead_Dirt;
    internal Transform Last_Checkpoint;
    private AsyncOperation Loading_Progress;
    private Text GamePointText;
    /// <summary>
    /// Bulbs earned this level, parsed from GameBulbText when the level passes and doubled by
    /// RewardPlayer.
    /// </summary>
    private int GamePoint;
    public GameObject Level_Pass_Menu;
    public GameObject Level_Pass_Plane;
    public GameObject GameControlUp;
    public GameObject GameControlDown;
    public Image[] EmptyStarImage;
    public Image[] StarImage;
    public Text LastBulbText;
    /// <summary>
    /// End-of-level buttons, hidden in Awake and shown together when the level-pass menu opens.
    /// </summary>
    public GameObject[] restart_home_Nextlv;
    public GameObject LoadingImage;
    public GameObject TimerImage;

    [Header("GameOver Items")]
    public GameObject gameOver_Menu;
    public GameObject gameOver_Plane;
    public GameObject restart_Plane;
    public GameObject Quit_Plane;
    public GameObject noNetwork_Plane;
    public Text waitingText;
    public Button watchVideoBtn;
    public Button DoubleBulbBtn;
    public Text KeyCountText;

    [Header("Objectivte items")]
    public GameObject Objectivte_Panel;
    public GameObject body_Panel;     public Text body_text1, body_text2;    public Image[] enemyImage; public Sprite[] enemySpriteImage;
    /// <summary>
    /// Slide targets for body_Panel: index 0 is used when it slides in, index 1 when it slides out.
    /// </summary>
    public Transform[] objectivePosition;
    public GameObject objectiveBtn;
    private bool isObjectiveMoving;
    /// <summary>
    /// Index into objectivePosition that ObjectiveTransition moves toward each frame.
    /// </summary>
    private int Objectivte_Panel_Position;
    /// <summary>
    /// Raised once the objective panel has gone and lowered when the level ends; this class only
    /// writes it.
    /// </summary>
    internal bool shootbtn;
    public Image loadingImageHolder; public Sprite[] loadingSprites;

    [Header("LEVEL TEXT")]
    public Text pauseTitle;      public Text resumebtn, restatebtn, quitbtn;
    public Text gameOverText;    public Text gameOverBodyText, gameOverRestartText, gameOverQuitText;
    public Text restartTitleText;   public Text restartContinueText, restartFromBiginningText, restartFromLastCheckPointText, restartOkbtnText, restartWatchAVideobtnText;
    public Text levelPassetTitleText;  public Text levelPassedText, levelPassedDoubleYourBulbText, levelPassedWatchAVideoText;
    public Text loadingText;
    public Text quitText;   public Text quitBody, quitNo, quitYes;
    public Text noNetwortBody1;  public Text noNetworkBody2;
    public Text objectiveTitleText;

    /// <summary>
    /// Set by CancleBtn so that ObjectiveMovement skips its own slide-out when its five-second wait
    /// ends.
    /// </summary>
    bool canclebtnpressed;
    /// <summary>
    /// Becomes true once a double-bulb ad is requested and stays true, freezing the button state
    /// that HasDoubledBulb would otherwise refresh every frame.
    /// </summary>
    bool doubleBulbAdRequested;
    bool buttonHasBeen_Pressed;
    /// <summary>
    /// Holds the saved video-watch counter between the read and the write in WatchVideoBtn.
    /// </summary>
    int restartVideosWatched;
    public Transform partTransform;
    /// <summary>
    /// Handle of the running countdown, left null on untimed levels; DoCheckslow checks for null
    /// before stopping it.
    /// </summary>
    private Coroutine levelTimer;
    /// <summary>
    /// Handle of the running checkpoint restart countdown, which GameTimerOver stops on a timeout.
    /// </summary>
    private Coroutine checkpointCountdown;

    private void Awake()
    {
        currentLanguage = PlayerPrefs.GetInt("UserLanguage");
        // A missing key reads as 0, so both 0 and 1 fall back to 1. Values above 7 pass through,
        // and Languages then leaves the Inspector texts unchanged.
        if (currentLanguage <= 1)
        {
            currentLanguage = 1;
        }
        Lv_mg = this;
        shootbtn = false;

        LoadingImage.SetActive(false);
        for (int i = 0; i < restart_home_Nextlv.Length; i++)
        {
            restart_home_Nextlv[i].SetActive(false);
        }
        // The scene needs an object tagged Enemy: FindGameObjectWithTag returns null when there is
        // none, and the GetComponent call then throws.
        enemyDead_Dirt = GameObject.FindGameObjectWithTag("Enemy").GetComponent<Transform>();
        enemyImage[1].enabled = false;
    }

    /// <summary>
    /// Fills the objective panel's two lines and swaps the first enemy icon; x must be a valid
    /// index into enemySpriteImage.
    /// </summary>
    public void TextANdImage(string text1, string text2, int x)
    {
        body_text1.text = text1;
        body_text2.text = text2;
        enemyImage[0].overrideSprite = enemySpriteImage[x];
    }

    /// <summary>
    /// Called from Update while isObjectiveMoving is set. MoveTowards advances at most 2500 units
    /// per second, so the panel reaches the target and then rests on it without overshooting.
    /// </summary>
    void ObjectiveTransition()
    {
        body_Panel.transform.position = Vector2.MoveTowards(body_Panel.transform.position, objectivePosition[Objectivte_Panel_Position].position, 2500 * Time.deltaTime);
    }
    /// <summary>
    /// Objective panel timeline: hides the lower controls, waits 0.8 s, slides in for one second,
    /// shows objectiveBtn and waits five seconds. Only if cancel was not pressed meanwhile does it
    /// slide the panel out, hide it, restore the controls and allow shooting.
    /// </summary>
    IEnumerator ObjectiveMovement()
    {
        GameControlDown.SetActive(false);

        yield return new WaitForSeconds(0.8f);
        Objectivte_Panel_Position = 0;
        music_Manager.instance.Swipe();
        isObjectiveMoving = true;

        yield return new WaitForSeconds(1);
        isObjectiveMoving = false;

        objectiveBtn.SetActive(true);
        yield return new WaitForSeconds(5);
        if (!canclebtnpressed)
        {
            Objectivte_Panel_Position = 1;
            isObjectiveMoving = true;
            music_Manager.instance.Swipe();

            yield return new WaitForSeconds(2);
            isObjectiveMoving = false;

            Objectivte_Panel.SetActive(false);
            GameControlDown.SetActive(true);
            // Level_5, 10, 15 and 20 are the timed levels. The same list appears in
            // OnCancleBtnPressed, LastcheckPoint and SetTimer, so all four must change together.
            if (SceneManager.GetActiveScene().name == "Level_5" || SceneManager.GetActiveScene().name == "Level_10" || SceneManager.GetActiveScene().name == "Level_15" || SceneManager.GetActiveScene().name == "Level_20")
            {
                StartCoroutine(SlowtimerShow());
            }
            shootbtn = true;
        }
        else if (canclebtnpressed == true)
        {
            yield break;
        }
    }

    /// <summary>
    /// Slide-out path after a cancel. The panel moves for two seconds, then the controls and any
    /// timer come back. Two seconds later shooting is allowed, movement stops and the panel is
    /// hidden.
    /// </summary>
    IEnumerator OnCancleBtnPressed()
    {
        isObjectiveMoving = true;
        Objectivte_Panel_Position = 1;
        music_Manager.instance.Swipe();

        yield return new WaitForSeconds(2);

        GameControlDown.SetActive(true);
        if (SceneManager.GetActiveScene().name == "Level_5" || SceneManager.GetActiveScene().name == "Level_10" || SceneManager.GetActiveScene().name == "Level_15" || SceneManager.GetActiveScene().name == "Level_20")
        {
            StartCoroutine(SlowtimerShow());
        }
        yield return new WaitForSeconds(2);
        shootbtn = true;
        isObjectiveMoving = false;

        Objectivte_Panel.SetActive(false);
    }
    /// <summary>
    /// The flag makes ObjectiveMovement end at its five-second check rather than sliding the panel
    /// out a second time.
    /// </summary>
    public void CancleBtn()
    {
        canclebtnpressed = true;
        StartCoroutine(OnCancleBtnPressed());
        StopCoroutine(ObjectiveMovement());

    }
    /// <summary>
    /// Shows the timer object one second after starting, then begins the countdown one second
    /// later.
    /// </summary>
    IEnumerator SlowtimerShow()
    {
        yield return new WaitForSeconds(1);
        GameTimer.SetActive(true);
        yield return new WaitForSeconds(1);
        SetTimer();
    }


    private void Start()
    {
        Languages();
        music_Manager.instance.InGame_Music(true);

        // Resets the per-level count of restart videos that WatchVideoBtn limits.
        PlayerPrefs.SetInt("timers", 0);
        // The scene needs an object tagged Ground_Dust; Dust_Particle reads its position each time
        // it plays.
        Ground_Dust = GameObject.FindGameObjectWithTag("Ground_Dust").GetComponent<Transform>();
        Cam_Movement();
        loadingImageHolder.enabled = false;
        StartCoroutine(ObjectiveMovement());
    }

    void Update()
    {
        if (isObjectiveMoving)
        {
            ObjectiveTransition();
        }

        if (Input.GetButton("Cancel") && Level_Pass_Menu.activeInHierarchy == true)
        {
        }
        else if (gameOver_Menu.activeInHierarchy == true)
        {
        }

        // Polled every frame because the countdown reports timeout only through the label text.
        GameTimerOver();
        // Looks up the PlayerR object again every frame, so both cameras follow whichever object
        // carries that tag at the moment.
        Cam_Movement();

        // Cinemachine makes the virtual camera with the highest Priority live, so switching vCam2
        // between 13 and 2 decides whether it outranks the other cameras.
        if (Cam_Select.Cam_Por.YorN == true)
        {
            vCam2.Priority = 13;
        }
        else if (Cam_Select.Cam_Por.YorN == false)
        {
            vCam2.Priority = 2;
        }
        HasDoubledBulb();
    }

    private void Cam_Movement()
    {
        Focus_Player = GameObject.FindGameObjectWithTag("PlayerR").GetComponent<Transform>();
        vCam1.Follow = Focus_Player;
        vCam2.Follow = Focus_Player;
    }

    /// <summary>
    /// Opens the gold gate only when GoldKey reports the key is held and Gate_GoldKey reports the
    /// gate may open, then tries to finish the level through Exit.
    /// </summary>
    private void OpenGolden_Gate()
    {
        Gold_Key = GoldKey.Gold_Key.hasGoldKey;
        open_Gate = Gate_GoldKey.GoldKey_Gate.openGolden_Gate;

        if (Gold_Key == true && open_Gate == true)
        {
            Gate_GoldKey.GoldKey_Gate.GateOpening();
            Exit();
        }
    }

    /// <summary>
    /// Silver counterpart of OpenGolden_Gate; here Exit runs before the gate's opening call.
    /// </summary>
    private void OpenSilver_Gate()
    {
        key_silver = SilverKey.Silver_Key.hasSilverKey;
        open_Gate = Gate_SilverKey.SilverKey_Gate.openSilver_Gate;

        if (key_silver == true && open_Gate == true)
        {
            Exit();
            Gate_SilverKey.SilverKey_Gate.SilverGateOpening();
        }
    }

    /// <summary>
    /// Needs both keys and the Gate flag before lowering the gate.
    /// </summary>
    private void OpenDoubleKey_Gate()
    {
        Gold_Key = GoldKey.Gold_Key.hasGoldKey;
        key_silver = SilverKey.Silver_Key.hasSilverKey;
        open_Gate = Gate.g_Gate.openGate;

        if (Gold_Key == true && key_silver == true && open_Gate == true)
        {
            Gate.g_Gate.GateDown();
            Exit();
        }
    }

    /// <summary>
    /// Public entry for gate checks. The extra Exit call lets the level finish through the exit
    /// door even when the gate conditions fail, and Exit acts at most once per raised flag.
    /// </summary>
    public void CheckFor_Level_1_5()
    {
        OpenSilver_Gate();
        Exit();
    }

    public void CheckFor_Level_11_15()
    {
        OpenDoubleKey_Gate();
        Exit();
    }

    /// <summary>
    /// Does nothing outside Level_6 to Level_9; on those scenes it tries both the gold and the
    /// silver gate.
    /// </summary>
    public void CheckFor_Level_6_9()
    {
        if (SceneManager.GetActiveScene().name == "Level_6" ||
            SceneManager.GetActiveScene().name == "Level_7" ||
            SceneManager.GetActiveScene().name == "Level_8" ||
            SceneManager.GetActiveScene().name == "Level_9")
        {
            OpenGolden_Gate();
            OpenSilver_Gate();
            Exit();
        }
    }

    /// <summary>
    /// Only the listed scenes check the gold gate; on any other scene the call has no effect.
    /// </summary>
    public void CheckFor_Levels_10_16_17_18_19_20()
    {
        if (SceneManager.GetActiveScene().name == "Level_10" ||
            SceneManager.GetActiveScene().name == "Level_16" ||
            SceneManager.GetActiveScene().name == "Level_17" ||
            SceneManager.GetActiveScene().name == "Level_18" ||
            SceneManager.GetActiveScene().name == "Level_19" ||
            SceneManager.GetActiveScene().name == "Level_20")
        {
            OpenGolden_Gate();
            Exit();
        }
    }

    /// <summary>
    /// Acts only when exit_door reports Exit_Level. Clearing that flag right after starting the
    /// pass sequence stops repeated calls from the CheckFor methods from running it twice.
    /// </summary>
    private void Exit()
    {
        exit_Door = exit_door.ExitDoor.Exit_Level;
        if (exit_Door == true)
        {
            Check();
            shootbtn = false;
            exit_door.ExitDoor.Exit_Level = false;
            print("true to Gate.........------------------");

        }
    }

    /// <summary>
    /// Level-pass sequence: stops the countdown and music, shows the pass menu and buttons, and
    /// copies the bulb count. After one second it fills the star slots according to CheckStar.
    /// </summary>
    IEnumerator DoCheckslow()
    {
        shootbtn = false;
        TimerImage.SetActive(false);
        if (levelTimer != null)
        {
            StopCoroutine(levelTimer);
        }
        music_Manager.instance.InGame_Music(false);

        Level_Pass_Menu.SetActive(true);
        Level_Pass_Plane.SetActive(true);
        // int.Parse throws if GameBulbText does not hold a plain integer, which would end this
        // coroutine before the stars appear.
        GamePoint = int.Parse(GameBulbText.text); LastBulbText.text = GamePoint.ToString();
        GameControlDown.SetActive(false);
        TimerImage.SetActive(false);
        GameControlUp.SetActive(false);
        Level_Pass_Plane.GetComponent<Animator>().Play("LeveLpass");
        for (int i = 0; i < restart_home_Nextlv.Length; i++)
        {
            restart_home_Nextlv[i].SetActive(true);
        }
        yield return new WaitForSeconds(1);

        // CheckStar is asked once per branch. A result of 1 only swaps the first slot's sprite,
        // without recolouring it. A 2 fills two slots in yellow at 0.2 s and 0.7 s after this
        // point. A 3 fills all three at 0.2 s, 0.6 s and 1.1 s.
        if (exit_door.ExitDoor.CheckStar() == 1)
        {
            StarImage[0].enabled = true;
            EmptyStarImage[0].sprite = StarImage[2].sprite;
        }
        if (exit_door.ExitDoor.CheckStar() == 2)
        {
            StarImage[1].enabled = true;
            yield return new WaitForSeconds(0.2f);
            EmptyStarImage[0].sprite = StarImage[1].sprite;
            EmptyStarImage[0].color = Color.yellow;
            yield return new WaitForSeconds(.5f);
            EmptyStarImage[1].sprite = StarImage[1].sprite;
            EmptyStarImage[1].color = Color.yellow;
        }
        if (exit_door.ExitDoor.CheckStar() == 3)
        {
            StarImage[2].enabled = true;
            yield return new WaitForSeconds(0.2f);
            EmptyStarImage[0].sprite = StarImage[2].sprite;
            EmptyStarImage[0].color = Color.yellow;
            yield return new WaitForSeconds(.4f);
            EmptyStarImage[1].sprite = StarImage[2].sprite;
            EmptyStarImage[1].color = Color.yellow;
            yield return new WaitForSeconds(.5f);
            EmptyStarImage[2].sprite = StarImage[2].sprite;
            EmptyStarImage[2].color = Color.yellow;
        }

        AdmobInst.Instance.ShowAdIf_Ready();
    }

    public void Check()
    {
        StartCoroutine(DoCheckslow());
    }

    /// <summary>
    /// Scenes named Level_1 to Level_20 use Dust[0] and any other scene uses Dust[1]; either is
    /// moved to the Ground_Dust position before playing.
    /// </summary>
    public void Dust_Particle()
    {

        if (SceneManager.GetActiveScene().name == "Level_1" || 
            SceneManager.GetActiveScene().name == "Level_2" || 
            SceneManager.GetActiveScene().name == "Level_3" || 
            SceneManager.GetActiveScene().name == "Level_4" || 
            SceneManager.GetActiveScene().name == "Level_5" || 
            SceneManager.GetActiveScene().name == "Level_6" || 
            SceneManager.GetActiveScene().name == "Level_7" || 
            SceneManager.GetActiveScene().name == "Level_8" || 
            SceneManager.GetActiveScene().name == "Level_9" || 
            SceneManager.GetActiveScene().name == "Level_10" || 
            SceneManager.GetActiveScene().name == "Level_11" || 
            SceneManager.GetActiveScene().name == "Level_12" || 
            SceneManager.GetActiveScene().name == "Level_13" || 
            SceneManager.GetActiveScene().name == "Level_14" || 
            SceneManager.GetActiveScene().name == "Level_15" || 
            SceneManager.GetActiveScene().name == "Level_16" || 
            SceneManager.GetActiveScene().name == "Level_17" || 
            SceneManager.GetActiveScene().name == "Level_18" || 
            SceneManager.GetActiveScene().name == "Level_19" || 
            SceneManager.GetActiveScene().name == "Level_20")
        {
            Dust[0].transform.position = Ground_Dust.position;
            Dust[0].Play();
        }
        else
        {
            Dust[1].transform.position = Ground_Dust.position;
            Dust[1].Play();
        }
    }

    /// <summary>
    /// Plays at the current position of the enemy that died.
    /// </summary>
    public void Dead_Particle(Transform enemy)
    {
        Dust[2].transform.position = enemy.position;
        Dust[2].Play();
    }

    /// <summary>
    /// Counts down from min, one displayed second per 0.5 s tick. Example for min = 1: the label
    /// reads 01:59 to 01:00, then 00:00, then 00:59 to 00:00. TimeOut is written on that last tick,
    /// about 61 s after the start.
    /// </summary>
    IEnumerator timer(int min)
    {
        int seconds = 60;
        GameMin.text = "0" + min + ":00";
        yield return new WaitForSeconds(.7f);
        GameMin.text = min.ToString();
        // A min outside 1 to 9 skips the loop, so the label keeps the plain number and TimeOut is
        // never written.
        if (min >= 1 && min <= 9)
        {
            for (int i = 0; i <= 60; i++)
            {
                seconds--;
                if (seconds > 9)
                {
                    GameMin.text = 0 + "" + min + ":" + seconds;
                }
                else if (seconds < 10)
                {
                    GameMin.text = 0 + "" + min + ":" + 0 + seconds;
                }
                // At each minute boundary min drops by one and i is reset, so the loop runs
                // another 60 ticks. When min goes below zero, i is not reset and the loop ends
                // after this tick, leaving TimeOut in the label.
                if (seconds < 1)
                {
                    min--;
                    if (min >= 1)
                    {
                        i = 0;
                        seconds = 60;
                        GameMin.text = "0" + min + ":00";
                        yield return new WaitForSeconds(0.5f);
                    }
                    else if (min == 0)
                    {
                        GameMin.text = "00:00";
                        i = 0;
                        seconds = 60;
                        yield return new WaitForSeconds(0.5f);
                    }
                    else if (min < 0)
                    {
                        GameMin.text = "TimeOut";
                    }
                }
                yield return new WaitForSeconds(.5f);
            }
        }
    }

    /// <summary>
    /// Level_5 starts at 1 minute, Level_10 at 2, and Level_15 and Level_20 at 4. Any other scene
    /// starts no countdown and leaves levelTimer null.
    /// </summary>
    void SetTimer()
    {
        if (SceneManager.GetActiveScene().name == "Level_5")
        {
            levelTimer = StartCoroutine(timer(1));
        }
        else if (SceneManager.GetActiveScene().name == "Level_10")
        {
            levelTimer = StartCoroutine(timer(2));
        }
        else if (SceneManager.GetActiveScene().name == "Level_15")
        {
            levelTimer = StartCoroutine(timer(4));
        }
        else if (SceneManager.GetActiveScene().name == "Level_20")
        {
            levelTimer = StartCoroutine(timer(4));
        }
    }

    /// <summary>
    /// Button entry: 1 loads the next build index, 2 sets DontShowFakeLoading and loads build index
    /// 1, and any other value does nothing.
    /// </summary>
    public void LoadingFunction(int z)
    {
        StartCoroutine(WaitBeforeLoading(z));
    }
    IEnumerator WaitBeforeLoading(int z)
    {

        if (z == 1)
        {
            int nextBuildIndex = SceneManager.GetActiveScene().buildIndex;
            nextBuildIndex++;
            // Index 22 wraps back to 1, so from the scene at build index 21 the next-level button
            // loads index 1 instead of 22.
            if (nextBuildIndex == 22)
            {
                exit_door.ExitDoor.Loading_(1);
            }
            else
            {
                exit_door.ExitDoor.Loading_(nextBuildIndex);
            }
        }
        else if (z == 2)
        {
            PlayerPrefs.SetInt("DontShowFakeLoading", 1);
            exit_door.ExitDoor.Loading_(1);
        }
        yield return null;
    }

    /// <summary>
    /// Shows the loading animation and hides the pass menu; no scene load starts here.
    /// </summary>
    public void BeforeLoading()
    {
        LoadingImage.SetActive(true);
        LoadingImage.GetComponent<Animator>().Play("LoadingImage");
        Level_Pass_Menu.SetActive(false);
    }

    public void GameOver()
    {
        StopCoroutine(timer(0));
        StartCoroutine(IGameOver());
    }

    /// <summary>
    /// While both game-over objects are already active, a TimeOut label does nothing. Otherwise the
    /// timeout runs once and 0 is written into the label, so later frames no longer match.
    /// </summary>
    public void GameTimerOver()
    {
        if (GameMin.text == "TimeOut" && gameOver_Menu.activeInHierarchy && gameOver_Plane.activeInHierarchy)
        {
        }
        else if (GameMin.text == "TimeOut")
        {
            music_Manager.instance.InGame_Music(false);
            music_Manager.instance.PlayerDead_Music();
            StartCoroutine(IGameOver());
            GameMin.text = "0";
            watchVideoBtn.GetComponent<Button>().interactable = false;
            // If the checkpoint countdown from LastcheckPoint is showing when time runs out, its
            // text is hidden and the game-over menu is brought back.
            if (waitingText.enabled)
            {
                StopCoroutine(checkpointCountdown);
                waitingText.enabled = false;
                gameOver_Menu.SetActive(true);
                gameOver_Plane.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Takes a life through CheckHealth, hides the timer and controls, and opens the game-over
    /// plane with its entry animation.
    /// </summary>
    IEnumerator IGameOver()
    {
        CheckHealth();
        TimerImage.SetActive(false);
        GameControlUp.SetActive(false);
        GameControlDown.SetActive(false);

        gameOver_Menu.SetActive(true);
        gameOver_Plane.SetActive(true);
        gameOver_Plane.GetComponent<Animator>().Play("gameOver_in");
        yield return new WaitForSeconds(1f);
    }

    /// <summary>
    /// Menu router: 1 moves from game over to the restart plane, 2 to the quit plane, 3 from
    /// restart back to game over, 4 reloads the current scene and 5 closes the no-network notice.
    /// Any other code only plays the click sound.
    /// </summary>
    public void BtnFunction(int x)
    {
        music_Manager.instance.BtnPress_Music();
        if (x == 1)
        {
            gameOver_Plane.SetActive(false);
            restart_Plane.SetActive(true);
        }
        else if (x == 2)
        {
            gameOver_Plane.SetActive(false);
            Quit_Plane.SetActive(true);
        }
        else if (x == 3)
        {
            gameOver_Plane.SetActive(true);
            restart_Plane.SetActive(false);
        }
        else if (x == 4)
        {
            // Time.timeScale persists across scene loads, so it is set back to 1 before reloading.
            Time.timeScale = 1;
            restart_Plane.SetActive(false);
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
        else if (x == 5)
        {
            noNetwork_Plane.SetActive(false);
        }
    }

    /// <summary>
    /// Returns whether Unity reports any network route. On false it also opens the no-network
    /// panel, which BtnFunction(5) closes.
    /// </summary>
    bool checkNetworkAvailability()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            return true;
        }
        else
        {
            noNetwork_Plane.SetActive(true);
            return false;
        }
    }

    /// <summary>
    /// Checkpoint restart: keeps the game-over root active to hold the countdown text and
    /// re-enables the controls. It counts 4 to 1 in 0.8 s steps, shows 0 for 0.6 s, then calls
    /// Character_Parent.LastCheckpoint and closes the menus. Timed levels get the timer image back
    /// 0.5 s later.
    /// </summary>
    IEnumerator LastcheckPoint()
    {
        gameOver_Menu.SetActive(true);
        CheckHealth();
        GameControlUp.SetActive(true);
        GameControlDown.SetActive(true);
        gameOver_Plane.SetActive(false);
        restart_Plane.SetActive(false);

        yield return new WaitForSeconds(.3f);
        music_Manager.instance.CountDown();
        // GameTimerOver checks waitingText.enabled to tell whether this countdown is running.
        waitingText.enabled = true;
        for (int i = 4; i > 0; i--)
        {
            waitingText.text = "" + i;
            yield return new WaitForSeconds(0.8f);
        }
        waitingText.text = "0";
        yield return new WaitForSeconds(0.6f);
        waitingText.enabled = false;
        Character_ParentScript.Character_Parent.LastCheckpoint();
        gameOver_Menu.SetActive(false);
        gameOver_Plane.SetActive(false);




        yield return new WaitForSeconds(.5f);
        if (SceneManager.GetActiveScene().name == "Level_5" || SceneManager.GetActiveScene().name == "Level_10" || SceneManager.GetActiveScene().name == "Level_15" || SceneManager.GetActiveScene().name == "Level_20")
        {
            TimerImage.SetActive(true);
        }
    }

    /// <summary>
    /// Limits restart videos per level through the timers key reset in Start. Presses one to three
    /// store 1, 2 and 3; the fourth press reads 3 and disables the button without incrementing.
    /// </summary>
    public void WatchVideoBtn()
    {
        music_Manager.instance.BtnPress_Music();
        restartVideosWatched = PlayerPrefs.GetInt("timers");
        if (restartVideosWatched <= 2)
        {
            restartVideosWatched = restartVideosWatched + 1;
            PlayerPrefs.SetInt("timers", restartVideosWatched);
        }
        else if (restartVideosWatched >= 3)
        {
            watchVideoBtn.GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// Removes one point of health only when health is exactly 2; any other value is left as it is,
    /// so this method never takes health below 1.
    /// </summary>
    void CheckHealth()
    {
        if (public_Health.p_health.health == 2)
        {
            public_Health.p_health.Subtract_from_Health(1);
        }
    }

    /// <summary>
    /// Requests a video under the restart placement, and only when a network route is reported.
    /// </summary>
    public void ShowAd()
    {
        music_Manager.instance.BtnPress_Music();
        if (checkNetworkAvailability() == true)
        {
            MyAdsScript.Instance.UserOptToWatchAd("restart");
        }
    }

    public void RestartLevel()
    {
        checkpointCountdown = StartCoroutine(LastcheckPoint());
    }

    /// <summary>
    /// Requests the level placement video. doubleBulbAdRequested is set only when a network route
    /// exists, so a failed attempt leaves HasDoubledBulb still refreshing the button.
    /// </summary>
    public void Double_Bulb_ShowAd()
    {
        music_Manager.instance.BtnPress_Music();
        if (checkNetworkAvailability() == true)
        {
            MyAdsScript.Instance.UserOptToWatchAd("level");
            doubleBulbAdRequested = true;
        }
    }

    /// <summary>
    /// Called every frame from Update: until a double-bulb ad is requested, the button is clickable
    /// exactly when MyAdsScript reports a video ready.
    /// </summary>
    void HasDoubledBulb()
    {
        if (doubleBulbAdRequested == false)
        {
            DoubleBulbBtn.GetComponent<Button>().interactable = MyAdsScript.Instance.videoIsReady;
        }
    }

    /// <summary>
    /// Adds this level's bulbs once more to the saved GamePointText total and shows the doubled
    /// figure. Example: GamePoint 40 with 100 saved stores 140 and displays 80, then the button is
    /// disabled.
    /// </summary>
    public void RewardPlayer()
    {
        int savedBulbs = PlayerPrefs.GetInt("GamePointText");
        PlayerPrefs.SetInt("GamePointText", GamePoint + savedBulbs);
        GamePoint = GamePoint * 2;
        LastBulbText.text = GamePoint.ToString();
        DoubleBulbBtn.GetComponent<Button>().interactable = false;
        buttonHasBeen_Pressed = true;
    }

    /// <summary>
    /// Must be run with StartCoroutine by its caller; after 0.7 s it shows a random loading sprite.
    /// Integer Random.Range excludes the upper bound, so any index from 0 to Length - 1 can come
    /// up, and loadingSprites needs at least one entry.
    /// </summary>
    public IEnumerator ChangeImage()
    {
        yield return new WaitForSeconds(.7f);
        loadingImageHolder.enabled = true;
        loadingImageHolder.overrideSprite = loadingSprites[Random.Range(0, loadingSprites.Length)];
        yield return null;
    }

    /// <summary>
    /// Codes 1 to 7 pick one translation; any other code leaves the texts set in the Inspector.
    /// </summary>
    void Languages()
    {
        if (currentLanguage == 1)
            English();
        else if (currentLanguage == 2)
            Chinese();
        else if (currentLanguage == 3)
            French();
        else if (currentLanguage == 4)
            Portugal();
        else if (currentLanguage == 5)
            Germany();
        else if (currentLanguage == 6)
            Russian();
        else if (currentLanguage == 7)
            Thailand();
    }
    /// <summary>
    /// Every language method assigns the same set of labels, so a new label needs a line in all
    /// seven.
    /// </summary>
    void English()
    {
         pauseTitle.text = "PAUSE MENU";  
         resumebtn.text = "RESUME";
        restatebtn.text = "RESTART";
        quitbtn.text = "QUIT";
    
        gameOverText.text = "GAME OVER";
        gameOverBodyText.text = "YOU DIED";
        gameOverRestartText.text = "RESTART";
        gameOverQuitText.text = "QUIT";
    
        restartTitleText.text = "RESTART GAME";
        restartContinueText.text = "CONTINUE";
        restartFromBiginningText.text = "FROM THE BEGINNING";
        restartFromLastCheckPointText.text = "LAST CHECKPOINT";
        restartOkbtnText.text = "OK";
        restartWatchAVideobtnText.text = "WATCH A VIDEO";
    
        levelPassetTitleText.text = "LEVEL PASSED";
        levelPassedText.text = "LEVEL PASSED";
        levelPassedDoubleYourBulbText.text = "DOUBLE YOUR BULB";
        levelPassedWatchAVideoText.text = "WATCH A VIDEO";
    
        loadingText.text = "LOADING...";
    
        quitText.text = "QUIT GAME";
        quitBody.text = "ARE YOU SURE YOU WANT TO QUIT GAME?";
        quitNo.text = "NO";
        quitYes.text = "YES";
    
        noNetwortBody1.text = "SORRY NO NETWORK";
        noNetworkBody2.text = "CHECK YOUR NETWORK SETTINGS ";
        objectiveTitleText.text = "OBJECTIVE";
    }
    void Chinese()
    {
        pauseTitle.text = "暂停菜单";
        resumebtn.text = "恢复";
        restatebtn.text = "重新开始";
        quitbtn.text = "放弃";

        gameOverText.text = "游戏结束";
        gameOverBodyText.text = "你死了";
        gameOverRestartText.text = "重新开始";
        gameOverQuitText.text = "放弃";

        restartTitleText.text = "重启游戏";
        restartContinueText.text = "继续";
        restartFromBiginningText.text = "从一开始就";
        restartFromLastCheckPointText.text = "最后的检查点";
        restartOkbtnText.text = "好";
        restartWatchAVideobtnText.text = "观看视频";

        levelPassetTitleText.text = "水平通过";
        levelPassedText.text = "水平通过";
        levelPassedDoubleYourBulbText.text = "双倍的灯泡";
        levelPassedWatchAVideoText.text = "观看视频";

        loadingText.text = "等候...";

        quitText.text = "退出游戏";
        quitBody.text = "您确定要退出游戏吗？";
        quitNo.text = "没有";
        quitYes.text = "是";

        noNetwortBody1.text = "抱歉没有网络";
        noNetworkBody2.text = "检查您的网络设置 ";
        objectiveTitleText.text = "目的";
    }
    void French()
    {
        pauseTitle.text = "MENU PAUSE";
        resumebtn.text = "CV";
        restatebtn.text = "REDÉMARRER";
        quitbtn.text = "QUITTER";

        gameOverText.text = "JEU TERMINÉ";
        gameOverBodyText.text = "TU ES MORT";
        gameOverRestartText.text = "REDÉMARRER";
        gameOverQuitText.text = "QUITTER";

        restartTitleText.text = "RECOMMENCER LE JEU";
        restartContinueText.text = "CONTINUER";
        restartFromBiginningText.text = "DEPUIS LE DÉBUT";
        restartFromLastCheckPointText.text = "Dernier point de contrôle";
        restartOkbtnText.text = "D'accord";
        restartWatchAVideobtnText.text = "REGARDER UNE VIDÉO";

        levelPassetTitleText.text = "NIVEAU PASSÉ";
        levelPassedText.text = "NIVEAU PASSÉ";
        levelPassedDoubleYourBulbText.text = "DOUBLEZ VOTRE BULB";
        levelPassedWatchAVideoText.text = "REGARDER UNE VIDÉO";

        loadingText.text = "CHARGEMENT...";

        quitText.text = "QUITTER LE JEU";
        quitBody.text = "Êtes-vous sûr de vouloir quitter le jeu?";
        quitNo.text = "NON";
        quitYes.text = "OUI";

        noNetwortBody1.text = "DÉSOLÉ AUCUN RÉSEAU";
        noNetworkBody2.text = "VÉRIFIEZ VOS PARAMÈTRES DE RÉSEAU ";
        objectiveTitleText.text = "OBJECTIF";
    }
    void Portugal()
    {
        pauseTitle.text = "PAUSA CARDÁPIO";
        resumebtn.text = "CURRÍCULO";
        restatebtn.text = "REINICIAR";
        quitbtn.text = "SAIR";

        gameOverText.text = "FIM DE JOGO";
        gameOverBodyText.text = "VOCÊ MORREU";
        gameOverRestartText.text ="REINICIAR" ;
        gameOverQuitText.text = "SAIR";

        restartTitleText.text = "REINICIAR O JOGO";
        restartContinueText.text = "CONTINUAR";
        restartFromBiginningText.text = "DO COMEÇO";
        restartFromLastCheckPointText.text = "ÚLTIMO PONTO DE VERIFICAÇÃO";
        restartOkbtnText.text = "Está bem";
        restartWatchAVideobtnText.text = "ASSISTA UM VIDEO";

        levelPassetTitleText.text = "NÍVEL PASSADO";
        levelPassedText.text = "NÍVEL PASSADO";
        levelPassedDoubleYourBulbText.text = "DUPLO SEU BULB";
        levelPassedWatchAVideoText.text = "ASSISTA UM VIDEO";

        loadingText.text = "CARREGANDO...";

        quitText.text = "DESISTIR DO JOGO";
        quitBody.text = "VOCÊ TEM CERTEZA QUE QUER SAIR DO JOGO??";
        quitNo.text = "NÃO";
        quitYes.text = "SIM";

        noNetwortBody1.text = "DESCULPE NENHUMA REDE";
        noNetworkBody2.text = "VERIFIQUE AS CONFIGURAÇÕES DE REDE ";
        objectiveTitleText.text = "OBJETIVO";
    }
    void Germany()
    {
        pauseTitle.text = "PAUSE-MENÜ";
        resumebtn.text = "FORTSETZEN";
        restatebtn.text = "NEUSTART";
        quitbtn.text = "VERLASSEN" ;

        gameOverText.text = "SPIEL IST AUS";
        gameOverBodyText.text = "DU BIST GESTORBEN";
        gameOverRestartText.text ="NEUSTART";
        gameOverQuitText.text = "VERLASSEN";

        restartTitleText.text = "SPIEL NEUSTARTEN";
        restartContinueText.text = "FORTSETZEN";
        restartFromBiginningText.text = "VON ANFANG AN";
        restartFromLastCheckPointText.text = "LETZTER KONTROLLPUNKT";
        restartOkbtnText.text = "OK";
        restartWatchAVideobtnText.text = "EIN VIDEO ANGUCKEN";

        levelPassetTitleText.text = "LEVEL PASSIERT";
        levelPassedText.text = "LEVEL PASSIERT";
        levelPassedDoubleYourBulbText.text = "DOPPELT IHRE BULB";
        levelPassedWatchAVideoText.text = "EIN VIDEO ANGUCKEN";

        loadingText.text = "WIRD GELADEN...";

        quitText.text = "SPIEL VERLASSEN";
        quitBody.text = "SIND SIE SICHER, DASS SIE DAS SPIEL VERLASSEN MÖCHTEN?";
        quitNo.text = "NEIN";
        quitYes.text = "JA";

        noNetwortBody1.text = "SORRY KEIN NETZWERK";
        noNetworkBody2.text = "ÜBERPRÜFEN SIE IHRE NETZWERKEINSTELLUNGEN ";
        objectiveTitleText.text = "ZIELSETZUNG";

    }
    void Russian()
    {
        pauseTitle.text = "ПАУЗА МЕНЮ";
        resumebtn.text = "ПРОДОЛЖИТЬ";
        restatebtn.text = "ПЕРЕЗАПУСК";
        quitbtn.text = "УВОЛИТЬСЯ";

        gameOverText.text = "ИГРА ЗАКОНЧЕНА";
        gameOverBodyText.text = "ВЫ УМЕРЛИ";
        gameOverRestartText.text ="ПЕРЕЗАПУСК";
        gameOverQuitText.text = "УВОЛИТЬСЯ";

        restartTitleText.text = "ПЕРЕЗАПУСК ИГРА";
        restartContinueText.text = "ПРОДОЛЖАТЬ";
        restartFromBiginningText.text = "С НАЧАЛА";
        restartFromLastCheckPointText.text = "ПОСЛЕДНИЙ КОНТРОЛЬ";
        restartOkbtnText.text = "ОК";
        restartWatchAVideobtnText.text = "СМОТРЕТЬ ВИДЕО";

        levelPassetTitleText.text = "УРОВЕНЬ ПРОХОДА";
        levelPassedText.text = "УРОВЕНЬ ПРОХОДА";
        levelPassedDoubleYourBulbText.text = "ДВОЙНОЕ ВАШЕ BULB";
        levelPassedWatchAVideoText.text = "СМОТРЕТЬ ВИДЕО";

        loadingText.text = "ЗАГРУЗКА...";

        quitText.text = "ВЫЙТИ ИЗ ИГРЫ";
        quitBody.text = "ВЫ УВЕРЕНЫ, ЧТО ВЫ ХОТИТЕ ВЫЙТИ ИГРУ?";
        quitNo.text = "НЕТ";
        quitYes.text = "ДА";

        noNetwortBody1.text = "ИЗБЕГАЙТЕ НЕТ СЕТИ";
        noNetworkBody2.text = "ПРОВЕРЬТЕ СЕТЕВЫЕ НАСТРОЙКИ ";
        objectiveTitleText.text = "ЗАДАЧА";
    }
    void Thailand()
    {
        pauseTitle.text = "หยุดชั่วคราว";
        resumebtn.text = "ดำเนินการต่อ เกม";
        restatebtn.text = "เริ่มต้นใหม่";
        quitbtn.text = "เลิก";

        gameOverText.text = "จบเกม";
        gameOverBodyText.text = "คุณเสียชีวิต";
        gameOverRestartText.text ="เริ่มต้นใหม่";
        gameOverQuitText.text = "เลิก";

        restartTitleText.text = "เริ่มต้นใหม่";
        restartContinueText.text = "ดำเนินการต่อ";
        restartFromBiginningText.text = "ตั้งแต่แรก";
        restartFromLastCheckPointText.text = "สุดท้าย ด่าน";
        restartOkbtnText.text = "ตกลง";
        restartWatchAVideobtnText.text = "ดูวิดีโอ";

        levelPassetTitleText.text = "ระดับผ่าน";
        levelPassedText.text = "ระดับผ่าน";
        levelPassedDoubleYourBulbText.text = "สองครั้ง BULB";
        levelPassedWatchAVideoText.text = "ดูวิดีโอ";

        loadingText.text = "LOADING...";

        quitText.text = "ออกจากเกม";
        quitBody.text = "คุณรู้ไหมว่าคุณต้องการที่จะเล่นเกม?";
        quitNo.text = "NO";
        quitYes.text = "ใช่";

        noNetwortBody1.text = "ไม่ต้องเสียเครือข่าย";
        noNetworkBody2.text = "ตรวจสอบการตั้งค่าเครือข่ายของคุณ ";
        objectiveTitleText.text = "วัตถุประสงค์";
    }

    void Particles()
    {
    }
}
