/*
 * Ends a level when PlayerR enters. It plays the completion sound and rates the run in stars from
 * the bulbs left, as reported by that level's director. It saves the rating to PlayerPrefs when it
 * matches or beats the stored best, then records the level as passed. CheckForLevel picks the star
 * bounds and OnWhichLeveLWasLoaded picks the bulb source, both by active scene name, and CheckStar
 * computes the rating once and caches it. Loading_ separately loads a scene by build index behind
 * a random pause, using LeveL_Manager for the loading screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class exit_door : MonoBehaviour
{

    /// <summary>
    /// Both flags are only ever set, together, to true on player entry.
    /// </summary>
    public bool Exit_Level;
    public bool trueOrFalse;

    /// <summary>
    /// Handle for the scene load started in Load_Game, polled once per frame until done.
    /// </summary>
    AsyncOperation Loading_Progress;

    /// <summary>
    /// Cached rating, filled by the first CheckStar call; StarCount only ever assigns 0 to 3.
    /// </summary>
    int Star;
    /// <summary>
    /// Best saved rating per level, read from LvStar1 to LvStar20 in Start. PlayerPrefs.GetInt
    /// gives 0 for a missing key, so a level never finished starts at 0.
    /// </summary>
    int Starlv1;
    int Starlv2;
    int Starlv3;
    int Starlv4;
    int Starlv5;
    int Starlv6;
    int Starlv7;
    int Starlv8;
    int Starlv9;
    int Starlv10;

    int Starlv11;
    int Starlv12;
    int Starlv13;
    int Starlv14;
    int Starlv15;
    int Starlv16;
    int Starlv17;
    int Starlv18;
    int Starlv19;
    int Starlv20;

    /// <summary>
    /// The bulb count reported by the director, compared against the three bounds below.
    /// </summary>
    double bulbsLeft;
    /// <summary>
    /// Upper bounds for 3, 2 and 1 stars, set by CheckForLevel; each listed level sets them in
    /// ascending order.
    /// </summary>
    int bulbLevel1;
    int bulbLevel2;
    int bulbLevel3;

    /// <summary>
    /// A one-shot guard: only the first CheckStar call asks the director and rates the run, and
    /// later calls reuse Star.
    /// </summary>
    bool isCheckStar = true;

    /// <summary>
    /// Assigned in Start. If several doors exist, the last one to start is the one reached here.
    /// </summary>
    public static exit_door ExitDoor { get; set; }
    private void Start()
    {
        ExitDoor = this;

        // Loading the saved bests up front lets OnTriggerEnter compare in memory; the fields are
        // updated whenever a better rating is saved.
        Starlv1 = PlayerPrefs.GetInt("LvStar1");
        Starlv2 = PlayerPrefs.GetInt("LvStar2");
        Starlv3 = PlayerPrefs.GetInt("LvStar3");
        Starlv4 = PlayerPrefs.GetInt("LvStar4");
        Starlv5 = PlayerPrefs.GetInt("LvStar5");
        Starlv6 = PlayerPrefs.GetInt("LvStar6");
        Starlv7 = PlayerPrefs.GetInt("LvStar7");
        Starlv8 = PlayerPrefs.GetInt("LvStar8");
        Starlv9 = PlayerPrefs.GetInt("LvStar9");
        Starlv10 = PlayerPrefs.GetInt("LvStar10");

        Starlv11 = PlayerPrefs.GetInt("LvStar11");
        Starlv12 = PlayerPrefs.GetInt("LvStar12");
        Starlv13 = PlayerPrefs.GetInt("LvStar13");
        Starlv14 = PlayerPrefs.GetInt("LvStar14");
        Starlv15 = PlayerPrefs.GetInt("LvStar15");
        Starlv16 = PlayerPrefs.GetInt("LvStar16");
        Starlv17 = PlayerPrefs.GetInt("LvStar17");
        Starlv18 = PlayerPrefs.GetInt("LvStar18");
        Starlv19 = PlayerPrefs.GetInt("LvStar19");
        Starlv20 = PlayerPrefs.GetInt("LvStar20");
    }

    /// <summary>
    /// Runs Load_Game as a coroutine on this component, so it stops if this object is disabled or
    /// destroyed before the load finishes.
    /// </summary>
    public void Loading_(int x)
    {
        StartCoroutine(Load_Game(x));
    }

    IEnumerator Load_Game(int x)
    {
        // The loading screen is set up and its image coroutine started before any waiting begins.
        LeveL_Manager.Lv_mg.BeforeLoading();
        StartCoroutine(LeveL_Manager.Lv_mg.ChangeImage());
        // The integer Random.Range excludes its upper bound, so the pause is 3, 4 or 5 whole
        // seconds.
        yield return new WaitForSeconds(Random.Range(3, 6));
        Loading_Progress = SceneManager.LoadSceneAsync(x);
        // Holding activation makes the load stall at progress 0.9 instead of switching scenes by
        // itself.
        Loading_Progress.allowSceneActivation = false;

        while (!Loading_Progress.isDone)
        {
            Debug.Log(Loading_Progress.progress);

            // 0.9 is where Unity parks a held load, so reaching it means the scene is ready.
            // Releasing activation there lets isDone turn true and ends the loop.
            if (Loading_Progress.progress == 0.9f)
            {
                Loading_Progress.allowSceneActivation = true;
            }
            // Wait one frame between polls.
            yield return null;
        }
    }

    /// <summary>
    /// Bounds are reset for the active scene on every call, but the count and rating are computed
    /// only on the first. OnTriggerEnter can call it three times in one branch and gets the same
    /// value each time.
    /// </summary>
    public int CheckStar()
    {
        CheckForLevel();
        if (isCheckStar == true)
        {
            // The matching director's Instance is dereferenced directly, so it must exist in the
            // active level.
            bulbsLeft = OnWhichLeveLWasLoaded();
            isCheckStar = false;

            StarCount();
        }

        return Star;
    }
    /// <summary>
    /// Maps the scene names Level_1 through Level_20 to that level's director and returns its
    /// Check_How_Many_Bulb result as a double.
    /// </summary>
    double OnWhichLeveLWasLoaded()
    {
        // For any other scene name, no director is asked and 0 is returned.
        double left = 0;
        // Scene names are compared as exact, case-sensitive strings, and the name is read again
        // for each test.
        if (SceneManager.GetActiveScene().name == "Level_1")
        {
            left = Lv1_Director.Instance.Check_How_Many_Bulb();
        }
        else if (SceneManager.GetActiveScene().name == "Level_2")
        {
            left = Lv2_Director.Instance.Check_How_Many_Bulb();
        }
        else if (SceneManager.GetActiveScene().name == "Level_3")
        {
            left = Lv3_Director.Instance.Check_How_Many_Bulb();
        }
        else if (SceneManager.GetActiveScene().name == "Level_4")
        {
            left = Lv4_Director.Instance.Check_How_Many_Bulb();
        }
        else if (SceneManager.GetActiveScene().name == "Level_5")
        {
            left = Lv5_Director.Instance.Check_How_Many_Bulb();
        }
        else if (SceneManager.GetActiveScene().name == "Level_6")
        {
            left = Lv6_Director.Instance.Check_How_Many_Bulb();
        }
        else if (SceneManager.GetActiveScene().name == "Level_7")
        {
            left = Lv7_Director.Instance.Check_How_Many_Bulb();
        }
        else if (SceneManager.GetActiveScene().name == "Level_8")
        {
            left = Lv8_Director.Instance.Check_How_Many_Bulb();
        }
        else if (SceneManager.GetActiveScene().name == "Level_9")
        {
            left = Lv9_Director.Instance.Check_How_Many_Bulb();
        }
        else if (SceneManager.GetActiveScene().name == "Level_10")
        {
            left = Lv10_Director.Instance.Check_How_Many_Bulb();
        }

        // level 11 - 20

        // 11
        else if (SceneManager.GetActiveScene().name == "Level_11")
        {
            left = Lv11_Director.Instance.Check_How_Many_Bulb();
        }
        else if (SceneManager.GetActiveScene().name == "Level_12")
        {
            left = Lv12_Director.Instance.Check_How_Many_Bulb();
        }
        else if (SceneManager.GetActiveScene().name == "Level_13")
        {
            left = Lv13_Director.Instance.Check_How_Many_Bulb();
        }
        else if (SceneManager.GetActiveScene().name == "Level_14")
        {
            left = Lv14_Director.Instance.Check_How_Many_Bulb();
        }
        else if (SceneManager.GetActiveScene().name == "Level_15")
        {
            left = Lv15_Director.Instance.Check_How_Many_Bulb();
        }
        else if (SceneManager.GetActiveScene().name == "Level_16")
        {
            left = Lv16_Director.Instance.Check_How_Many_Bulb();
        }
        else if (SceneManager.GetActiveScene().name == "Level_17")
        {
            left = Lv17_Director.Instance.Check_How_Many_Bulb();
        }
        else if (SceneManager.GetActiveScene().name == "Level_18")
        {
            left = Lv18_Director.Instance.Check_How_Many_Bulb();
        }
        else if (SceneManager.GetActiveScene().name == "Level_19")
        {
            left = Lv19_Director.Instance.Check_How_Many_Bulb();
        }
        else if (SceneManager.GetActiveScene().name == "Level_20")
        {
            left = Lv20_Director.Instance.Check_How_Many_Bulb();
        }
        return left;
    }
    /// <summary>
    /// Picks the first tier whose bound is not exceeded. With Level_1 bounds of 5/10/15, 4 left
    /// gives 3 stars, 7 gives 2, 15 gives 1 and 16 gives 0.
    /// </summary>
    int StarCount()
    {
        // Bounds are inclusive, so landing exactly on a bound earns that tier.
        if (bulbsLeft <= bulbLevel1)
        {
            Star = 3;
        }
        else if (bulbsLeft <= bulbLevel2)
        {
            Star = 2;
        }
        else if (bulbsLeft <= bulbLevel3)
        {
            Star = 1;
        }
        else if (bulbsLeft > bulbLevel3)
        {
            Star = 0;
        }
        return Star;
    }

    /// <summary>
    /// Runs the completion logic on every PlayerR entry. A repeat entry in the same scene saves the
    /// same cached rating again.
    /// </summary>
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("PlayerR") == true)
        {
            trueOrFalse = true;
            Exit_Level = true;
            // The sound plays first; then the branch named by the active scene saves progress.
            music_Manager.instance.Level_Complete();

            // Every level N follows the same pattern. If the cached rating is at least the saved
            // best, it is written under key "N" and "LvStarN" and the matching Starlv field is
            // updated. PassLevel is then set to N.
            if (SceneManager.GetActiveScene().name == "Level_1")
            {
                // Because of >=, an equal rating is rewritten. Since a missing best reads as 0,
                // the first finish always saves, even with 0 stars.
                if (CheckStar() >= Starlv1)
                {
                    PlayerPrefs.SetInt("1", CheckStar());
                    // The in-memory best is updated too, so a later entry in this scene compares
                    // against the new value.
                    Starlv1 = CheckStar();
                    PlayerPrefs.SetInt("LvStar1", Starlv1);
                }
                // PassLevel is overwritten with this level's number whatever value it held before.
                PlayerPrefs.SetInt("PassLevel", 1);
            }
            else if (SceneManager.GetActiveScene().name == "Level_2")
            {
                if (CheckStar() >= Starlv2)
                {
                    PlayerPrefs.SetInt("2", CheckStar());
                    Starlv2 = CheckStar();
                    PlayerPrefs.SetInt("LvStar2", Starlv2);
                }
                PlayerPrefs.SetInt("PassLevel", 2);
            }
            else if (SceneManager.GetActiveScene().name == "Level_3")
            {
                if (CheckStar() >= Starlv3)
                {
                    PlayerPrefs.SetInt("3", CheckStar());
                    Starlv3 = CheckStar();
                    PlayerPrefs.SetInt("LvStar3", Starlv3);
                }
                PlayerPrefs.SetInt("PassLevel", 3);
            }
            else if (SceneManager.GetActiveScene().name == "Level_4")
            {
                if (CheckStar() >= Starlv4)
                {
                    PlayerPrefs.SetInt("4", CheckStar());
                    Starlv4 = CheckStar();
                    PlayerPrefs.SetInt("LvStar4", Starlv4);
                }
                PlayerPrefs.SetInt("PassLevel", 4);
            }
            else if (SceneManager.GetActiveScene().name == "Level_5")
            {
                if (CheckStar() >= Starlv5)
                {
                    PlayerPrefs.SetInt("5", CheckStar());
                    Starlv5 = CheckStar();
                    PlayerPrefs.SetInt("LvStar5", Starlv5);
                }
                PlayerPrefs.SetInt("PassLevel", 5);
            }
            else if (SceneManager.GetActiveScene().name == "Level_6")
            {
                if (CheckStar() >= Starlv6)
                {
                    PlayerPrefs.SetInt("6", CheckStar());
                    Starlv6 = CheckStar();
                    PlayerPrefs.SetInt("LvStar6", Starlv6);
                }
                PlayerPrefs.SetInt("PassLevel", 6);
            }
            else if (SceneManager.GetActiveScene().name == "Level_7")
            {
                if (CheckStar() >= Starlv7)
                {
                    PlayerPrefs.SetInt("7", CheckStar());
                    Starlv7 = CheckStar();
                    PlayerPrefs.SetInt("LvStar7", Starlv7);
                }
                PlayerPrefs.SetInt("PassLevel", 7);
            }
            else if (SceneManager.GetActiveScene().name == "Level_8")
            {
                if (CheckStar() >= Starlv8)
                {
                    PlayerPrefs.SetInt("8", CheckStar());
                    Starlv8 = CheckStar();
                    PlayerPrefs.SetInt("LvStar8", Starlv8);
                }
                PlayerPrefs.SetInt("PassLevel", 8);
            }
            else if (SceneManager.GetActiveScene().name == "Level_9")
            {
                if (CheckStar() >= Starlv9)
                {
                    PlayerPrefs.SetInt("9", CheckStar());
                    Starlv9 = CheckStar();
                    PlayerPrefs.SetInt("LvStar9", Starlv9);
                }
                PlayerPrefs.SetInt("PassLevel", 9);
            }
            else if (SceneManager.GetActiveScene().name == "Level_10")
            {
                if (CheckStar() >= Starlv10)
                {
                    PlayerPrefs.SetInt("10", CheckStar());
                    Starlv10 = CheckStar();
                    PlayerPrefs.SetInt("LvStar10", Starlv10);
                }
                PlayerPrefs.SetInt("PassLevel", 10);
            }


            // level 11 - 20

            // 11 - 20
            else if (SceneManager.GetActiveScene().name == "Level_11")
            {
                // Levels 11 to 20 repeat the same save pattern with their own keys.
                if (CheckStar() >= Starlv11)
                {
                    PlayerPrefs.SetInt("11", CheckStar());
                    Starlv11 = CheckStar();
                    PlayerPrefs.SetInt("LvStar11", Starlv11);
                }
                PlayerPrefs.SetInt("PassLevel", 11);
            }
            else if (SceneManager.GetActiveScene().name == "Level_12")
            {
                if (CheckStar() >= Starlv12)
                {
                    PlayerPrefs.SetInt("12", CheckStar());
                    Starlv12 = CheckStar();
                    PlayerPrefs.SetInt("LvStar12", Starlv12);
                }
                PlayerPrefs.SetInt("PassLevel", 12);
            }
            else if (SceneManager.GetActiveScene().name == "Level_13")
            {
                if (CheckStar() >= Starlv13)
                {
                    PlayerPrefs.SetInt("13", CheckStar());
                    Starlv13 = CheckStar();
                    PlayerPrefs.SetInt("LvStar13", Starlv13);
                }
                PlayerPrefs.SetInt("PassLevel", 13);
            }
            else if (SceneManager.GetActiveScene().name == "Level_14")
            {
                if (CheckStar() >= Starlv14)
                {
                    PlayerPrefs.SetInt("14", CheckStar());
                    Starlv14 = CheckStar();
                    PlayerPrefs.SetInt("LvStar14", Starlv14);
                }
                PlayerPrefs.SetInt("PassLevel", 14);
            }
            else if (SceneManager.GetActiveScene().name == "Level_15")
            {
                if (CheckStar() >= Starlv15)
                {
                    PlayerPrefs.SetInt("15", CheckStar());
                    Starlv15 = CheckStar();
                    PlayerPrefs.SetInt("LvStar15", Starlv15);
                }
                PlayerPrefs.SetInt("PassLevel", 15);
            }
            else if (SceneManager.GetActiveScene().name == "Level_16")
            {
                if (CheckStar() >= Starlv16)
                {
                    PlayerPrefs.SetInt("16", CheckStar());
                    Starlv16 = CheckStar();
                    PlayerPrefs.SetInt("LvStar16", Starlv16);
                }
                PlayerPrefs.SetInt("PassLevel", 16);
            }
            else if (SceneManager.GetActiveScene().name == "Level_17")
            {
                if (CheckStar() >= Starlv17)
                {
                    PlayerPrefs.SetInt("17", CheckStar());
                    Starlv17 = CheckStar();
                    PlayerPrefs.SetInt("LvStar17", Starlv17);
                }
                PlayerPrefs.SetInt("PassLevel", 17);
            }
            else if (SceneManager.GetActiveScene().name == "Level_18")
            {
                if (CheckStar() >= Starlv18)
                {
                    PlayerPrefs.SetInt("18", CheckStar());
                    Starlv18 = CheckStar();
                    PlayerPrefs.SetInt("LvStar18", Starlv18);
                }
                PlayerPrefs.SetInt("PassLevel", 18);
            }
            else if (SceneManager.GetActiveScene().name == "Level_19")
            {
                if (CheckStar() >= Starlv19)
                {
                    PlayerPrefs.SetInt("19", CheckStar());
                    Starlv19 = CheckStar();
                    PlayerPrefs.SetInt("LvStar19", Starlv19);
                }
                PlayerPrefs.SetInt("PassLevel", 19);
            }
            else if (SceneManager.GetActiveScene().name == "Level_20")
            {
                if (CheckStar() >= Starlv20)
                {
                    PlayerPrefs.SetInt("20", CheckStar());
                    Starlv20 = CheckStar();
                    PlayerPrefs.SetInt("LvStar20", Starlv20);
                }
                PlayerPrefs.SetInt("PassLevel", 20);
            }

        }
    }

    /// <summary>
    /// Sets the three star bounds from the active scene name. A scene not listed keeps the previous
    /// bounds, which start at 0.
    /// </summary>
    void CheckForLevel()
    {
        if (SceneManager.GetActiveScene().name == "Level_1")
        {
            // For Level_1, at most 5 bulbs left earns 3 stars, at most 10 earns 2, at most 15
            // earns 1, and more than 15 earns 0.
            bulbLevel1 = 5;
            bulbLevel2 = 10;
            bulbLevel3 = 15;
        }
        else if (SceneManager.GetActiveScene().name == "Level_2")
        {
            // Level_2 and Level_3 share the bounds 10/15/25.
            bulbLevel1 = 10;
            bulbLevel2 = 15;
            bulbLevel3 = 25;
        }
        else if (SceneManager.GetActiveScene().name == "Level_3")
        {
            bulbLevel1 = 10;
            bulbLevel2 = 15;
            bulbLevel3 = 25;
        }
        else if (SceneManager.GetActiveScene().name == "Level_4")
        {
            // For Level_4, more than 20 and up to 40 bulbs left still earns 1 star.
            bulbLevel1 = 10;
            bulbLevel2 = 20;
            bulbLevel3 = 40;
        }
        else if (SceneManager.GetActiveScene().name == "Level_5")
        {
            bulbLevel1 = 5;
            bulbLevel2 = 15;
            bulbLevel3 = 20;
        }
        else if (SceneManager.GetActiveScene().name == "Level_6")
        {
            bulbLevel1 = 10;
            bulbLevel2 = 20;
            bulbLevel3 = 30;
        }
        else if (SceneManager.GetActiveScene().name == "Level_7")
        {
            // Level_7 and Level_8 share the bounds 10/20/35.
            bulbLevel1 = 10;
            bulbLevel2 = 20;
            bulbLevel3 = 35;
        }
        else if (SceneManager.GetActiveScene().name == "Level_8")
        {
            bulbLevel1 = 10;
            bulbLevel2 = 20;
            bulbLevel3 = 35;
        }
        else if (SceneManager.GetActiveScene().name == "Level_9")
        {
            bulbLevel1 = 15;
            bulbLevel2 = 30;
            bulbLevel3 = 50;
        }
        else if (SceneManager.GetActiveScene().name == "Level_10")
        {
            // From Level_10 the bounds move into the hundreds; for example, 310 left on Level_10
            // earns 2 stars.
            bulbLevel1 = 300;
            bulbLevel2 = 320;
            bulbLevel3 = 350;
        }
        // level 11 - 20
        // 11 - 20

        else if (SceneManager.GetActiveScene().name == "Level_11")
        {
            bulbLevel1 = 50;
            bulbLevel2 = 100;
            bulbLevel3 = 150;
        }
        else if (SceneManager.GetActiveScene().name == "Level_12")
        {
            bulbLevel1 = 50;
            bulbLevel2 = 80;
            bulbLevel3 = 150;
        }
        else if (SceneManager.GetActiveScene().name == "Level_13")
        {
            bulbLevel1 = 50;
            bulbLevel2 = 100;
            bulbLevel3 = 120;
        }
        else if (SceneManager.GetActiveScene().name == "Level_14")
        {
            bulbLevel1 = 50;
            bulbLevel2 = 100;
            bulbLevel3 = 180;
        }
        else if (SceneManager.GetActiveScene().name == "Level_15")
        {
            // For Level_15, 1100 bulbs left falls between 1000 and 1200 and earns 1 star.
            bulbLevel1 = 800;
            bulbLevel2 = 1000;
            bulbLevel3 = 1200;
        }
        else if (SceneManager.GetActiveScene().name == "Level_16")
        {
            // Level_16 and Level_17 share the bounds 300/500/600.
            bulbLevel1 = 300;
            bulbLevel2 = 500;
            bulbLevel3 = 600;
        }
        else if (SceneManager.GetActiveScene().name == "Level_17")
        {
            bulbLevel1 = 300;
            bulbLevel2 = 500;
            bulbLevel3 = 600;
        }
        else if (SceneManager.GetActiveScene().name == "Level_18")
        {
            bulbLevel1 = 500;
            bulbLevel2 = 700;
            bulbLevel3 = 800;
        }
        else if (SceneManager.GetActiveScene().name == "Level_19")
        {
            bulbLevel1 = 500;
            bulbLevel2 = 700;
            bulbLevel3 = 1000;
        }
        else if (SceneManager.GetActiveScene().name == "Level_20")
        {
            // For Level_20, 1500 left earns 2 stars and 1600 earns 1.
            bulbLevel1 = 1000;
            bulbLevel2 = 1500;
            bulbLevel3 = 1700;
        }

    }



}
