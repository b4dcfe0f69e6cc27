/*
 * Drives a level-select screen: on wake it unlocks level buttons up to the saved level, then on
 * start merges in the passed-level value from PlayerPrefs, redraws the buttons and saves the
 * result. A coroutine toggles a flag that Update reads each frame to pulse the play button's
 * scale. Loading_ stores the build index of the chosen level (its number plus one) and moves to
 * the character panel, and Proceed must come after it, since it loads the scene at that index.
 * Load_Game and ChangeImage run side by side to show a loading overlay with a random picture
 * before the scene activates.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level_Button : MonoBehaviour
{
    public Button[] LevelButton;
    public Text[] LevelText;
    public GameObject[] radial;
    /// <summary>
    /// Kept in a field so Load_Game's loop polls the same operation across frames.
    /// </summary>
    private AsyncOperation Loading_Progress;
    public int PassedLevel;
    public int currentLevel;
    public GameObject LoadingImage;
    public Image loadingImageHolder;
    public Sprite[] loadingSprites;
    public float speed;
    public Transform playBtn;
    Vector3 playbtn_Vector = Vector3.zero;
    /// <summary>
    /// Written by PulsePlayButton and read by Update every frame.
    /// </summary>
    bool increase = true;
    /// <summary>
    /// Set by Loading_ and read by Proceed, so it stays 0 until a level has been chosen.
    /// </summary>
    private int levelToLoad;

    private void Awake()
    {
        LoadingImage.SetActive(false);
        // GetInt returns 0 when the key has never been saved, so a new player gets only the first
        // button.
        currentLevel = PlayerPrefs.GetInt("saveLevel");
        Forloop(currentLevel);
        loadingImageHolder.enabled = false;
    }
    void Start()
    {

        // Runs after Awake, so it can redraw over the buttons drawn from saveLevel.
        CheckForLevelPassed();
        playbtn_Vector = playBtn.localScale;
        StartCoroutine(PulsePlayButton());
    }

    // Update is called once per frame
    void Update()
    {
        if (increase) {
            // MoveTowards steps by at most speed*deltaTime, so with speed 0.2 the scale takes half
            // a second to go from 1 to 1.1.
            playBtn.localScale = Vector3.MoveTowards(playBtn.localScale, new Vector3(1.1f, 1.1f, 1.1f), speed * Time.deltaTime);
        } else if (!increase) {
            playBtn.localScale = Vector3.MoveTowards(playBtn.localScale, new Vector3(1f, 1f, 1f), speed * Time.deltaTime);
        }
      
    }


    IEnumerator PulsePlayButton() {
        // i never passes 2: it goes 0, then 1, then each pass resets it to 0 and bumps it back to
        // 1, so the pulse repeats for the life of the object, growing for 0.5 s and shrinking for
        // 2 s.
        for (int i = 0; i <= 2;)
        {
            increase = true;
            yield return new WaitForSeconds(0.5f);
            increase = false;
           
           
            yield return new WaitForSeconds(2);
            if (i == 1)
            {
                i = 0;
            }
            i++;
        }
        
    } 


    void CheckForLevelPassed() {
        PassedLevel = PlayerPrefs.GetInt("PassLevel");
        // Progress only moves up: the larger of the two saved values wins.
        if (currentLevel < PassedLevel) {
            currentLevel = PassedLevel;
        }
        // Redraws only when both values agree within 0..20, or when PassedLevel is 1 and
        // currentLevel is 0 or 1; otherwise the buttons from Awake stay as they are.
        if (PassedLevel == 0 && currentLevel == 0) {
            Forloop(0);
        } else if(PassedLevel == 1) {
            if (currentLevel == 1 || currentLevel == 0)
            {
                Forloop(1);
            }
        } else if (PassedLevel == 2 && currentLevel == 2) {
            Forloop(2);
        } else if (PassedLevel == 3 && currentLevel == 3) {
            Forloop(3);
        } else if (PassedLevel == 4 && currentLevel == 4) {
            Forloop(4);
        } else if (PassedLevel == 5 && currentLevel == 5) {
            Forloop(5);
        }
        else if (PassedLevel == 6 && currentLevel == 6) {
            Forloop(6);
        } else if (PassedLevel == 7 && currentLevel == 7) {
            Forloop(7);
        } else if (PassedLevel == 8 && currentLevel == 8) {
            Forloop(8);
        } else if (PassedLevel == 9 && currentLevel == 9) {
            Forloop(9);
        } else if (PassedLevel == 10 && currentLevel == 10) {
            Forloop(10);
        }  else if (PassedLevel == 11 && currentLevel == 11) {
            Forloop(11);
        } else if (PassedLevel == 12 && currentLevel == 12) {
            Forloop(12);
        } else if (PassedLevel == 13 && currentLevel == 13) {
            Forloop(13);
        } else if (PassedLevel == 14 && currentLevel == 14) {
            Forloop(14);
        } else if (PassedLevel == 15 && currentLevel == 15) {
            Forloop(15);
        }
        else if (PassedLevel == 16 && currentLevel == 16) {
            Forloop(16);
        } else if (PassedLevel == 17 && currentLevel == 17) {
            Forloop(17);
        } else if (PassedLevel == 18 && currentLevel == 18) {
            Forloop(18);
        } else if (PassedLevel == 19 && currentLevel == 19) {
            Forloop(19);
        } else if (PassedLevel == 20 && currentLevel == 20) {
            Forloop(20);
        } 
         // Saved even when no branch matched, so the next Awake reads the merged value.
         PlayerPrefs.SetInt("saveLevel", currentLevel); 
    }
    private void Forloop(int x) { 
        for (int a = 0; a < LevelButton.Length; a++){ 
            // The chapter graphic depends only on x, not on a: x=6 shows radial[1], x=12 shows
            // radial[2], anything above 14 shows radial[3], and anything up to 4, negatives
            // included, shows radial[0].
            if (x <= 4)
            {
                radial[0].SetActive(true);
                radial[1].SetActive(false);
                radial[2].SetActive(false);
                radial[3].SetActive(false);
            } else    if (x >= 5 && x <= 9)
            {
                radial[0].SetActive(false);
                radial[1].SetActive(true);
                radial[2].SetActive(false);
                radial[3].SetActive(false); 
            }
             
            else  if (x >= 10 && x <= 14)
            {
                radial[2].SetActive(true);
                radial[0].SetActive(false);
                radial[1].SetActive(false);
                radial[3].SetActive(false);
            }
            else  if (x > 14)
            {
                radial[3].SetActive(true);
                radial[0].SetActive(false);
                radial[1].SetActive(false);
                radial[2].SetActive(false);
            }
            // Every button is locked first and then indices 0..x are reopened; with x=6, buttons 0
            // to 6 become active, labelled "1" to "7".
            LevelText[a].enabled = false;
            LevelButton[a].interactable = false; 
            if (a <=  x)
            {
                LevelText[a].enabled = true;
                LevelText[a].text = (a + 1).ToString();
                LevelButton[a].interactable = true;
            }
        } 
    }
    public void Loading_(int x) {
        music_Manager.instance.BtnPress_Music();
        Menu_Manager.m_Mangaer.Enable_Disable_Character_Plane(1);
        // Levels come in blocks of five per chapter; an x outside 1..20 skips the move but is
        // still stored.
        if (x >= 1 && x <= 5)
        {
            Menu_Manager.m_Mangaer.FromLevel_MoveToCharacter_(1);
        }
        else if (x >= 6 && x <= 10)
        {
            Menu_Manager.m_Mangaer.FromLevel_MoveToCharacter_(2);
        }
        else if (x >= 11 && x <= 15)
        {
            Menu_Manager.m_Mangaer.FromLevel_MoveToCharacter_(3);
        }
        else if (x >= 16 && x <= 20)
        {
            Menu_Manager.m_Mangaer.FromLevel_MoveToCharacter_(4);
        }
        BannerADs.Instance.OnDesroyBannerView();
        levelToLoad = x + 1;
    }

    public void Proceed() { 
        StartCoroutine(Load_Game(levelToLoad));
        BannerADs.Instance.OnDesroyBannerView();
    }
    IEnumerator Load_Game(int x) {
        StartCoroutine(ChangeImage());
        LoadingImage.SetActive(true); 
        LoadingImage.GetComponent<Animator>().Play("LoadingImage"); 
        // The int overload of Random.Range excludes its max, so the wait is 2 or 3 seconds.
        yield return new WaitForSeconds(Random.Range(2,4));
           Loading_Progress = SceneManager.LoadSceneAsync(x);
        // Holding activation keeps progress at 0.9 until the loop releases it, and isDone only
        // turns true after activation.
        Loading_Progress.allowSceneActivation = false;
        while (!Loading_Progress.isDone) {
            if (Loading_Progress.progress == 0.9f) {
                Loading_Progress.allowSceneActivation = true;
            }
            yield return null;
        }
    }

    IEnumerator ChangeImage() {
        // Runs alongside Load_Game, so the picture appears 0.7 s after the overlay.
        yield return new WaitForSeconds(0.7f);
        loadingImageHolder.enabled = true; 
        // The int max is exclusive, so the index stays within the array.
        loadingImageHolder.overrideSprite =  loadingSprites[Random.Range(0 , loadingSprites.Length)];
        yield return null; 
    }
}
