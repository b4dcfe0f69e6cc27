// The level jobs, one test each, played in the start's Level_N scenes as a player would.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>What a player of a level sees: texts and buttons, shown objects, saved prefs.</summary>
public abstract class LevelPlay : Play
{
    /// <summary>
    /// Returns the text after the first " = " of the show reply, so a string member comes back
    /// still quoted, as in "\"2\""; a reply with no " = " makes index 1 throw
    /// IndexOutOfRangeException.
    /// </summary>
    protected static string See(string member) => Do("show " + member).Split(" = ", 2)[1];
    /// <summary>
    /// This uses the same split on the prefs reply; a key that was never saved reads as (none), as
    /// PassMenuLoadsTheNextLevelOrTheMenu expects.
    /// </summary>
    protected static string Pref(string key) => Do("prefs " + key).Split(" = ", 2)[1];
    /// <summary>
    /// Objects are matched by name and activeInHierarchy, so an object under an inactive parent
    /// counts as hidden; Count counts every active match, such as the five Bulb(Clone).
    /// </summary>
    protected static bool Shown(string name) => Host.Objects().Any(g => g.name == name && g.activeInHierarchy);
    protected static int Count(string name) => Host.Objects().Count(g => g.name == name && g.activeInHierarchy);
    /// <summary>
    /// Lives are the active entries of health_Bulb_Image, so a lost or regained life shows as a
    /// change in that count.
    /// </summary>
    protected static int Lives => Find<public_Health>().health_Bulb_Image.Count(b => b.activeInHierarchy);
    protected static Vector3 At => Player.transform.position;
    /// <summary>
    /// This relies on an object named "Main Camera"; if none exists, Find gives null and reading
    /// transform throws.
    /// </summary>
    protected static Vector3 CamAt => GameObject.Find("Main Camera").transform.position;
    protected static string Scene => SceneManager.GetActiveScene().name;
}

public class LevelTests : LevelPlay
{
    [Fact]
    public void ChosenCharacterIsSpawnedAtTheStart()
    {
        // Character 5 must spawn as cowboy(Clone), and exactly one object may carry the PlayerR
        // tag, standing at x 0, the start position that later tests measure from.
        PlayerPrefs.SetInt("curentCharacher", 5);
        Do("load Level_1", "wait 0.5");
        Assert.Equal("cowboy(Clone)", Player.name);
        Assert.Single(Host.Objects(), g => g.CompareTag("PlayerR"));
        Assert.Equal(0, At.x, 2);
    }

    [Fact]
    public void ObjectiveShowsInTheSavedLanguageThenSlidesAway()
    {
        // With UserLanguage 5, the objective shows German texts two seconds after load; by ten
        // seconds the panel is gone and the controls are shown.
        PlayerPrefs.SetInt("UserLanguage", 5);
        Do("load Level_11", "wait 2");
        Assert.Equal("\"ZIELSETZUNG\"", See("LeveL_Manager.objectiveTitleText"));
        Assert.Equal("\"! Pass auf den Vegeboy auf!\"", See("LeveL_Manager.body_text2"));
        Assert.True(Shown("objectiveBtn"));
        Do("wait 8");
        Assert.False(Shown("Objectivte_Panel"));
        Assert.True(Shown("GameControlDown"));
    }

    /// <summary>
    /// Every listed level is expected to get five bulbs and four light stands whose particles are
    /// playing; only the TNT count differs, none in level 1 and two in the others.
    /// </summary>
    [Theory]
    [InlineData(1, 0)]
    [InlineData(3, 2)]
    [InlineData(4, 2)]
    [InlineData(5, 2)]
    [InlineData(6, 2)]
    [InlineData(13, 2)]
    public void DirectorSpawnsBulbsLightsAndTnt(int level, int tnt)
    {
        Do("load Level_" + level, "wait 0.1");
        Assert.Equal(5, Count("Bulb(Clone)"));
        Assert.Equal(4, Host.Objects().Count(g => g.name == "LightStand(Clone)" && g.GetComponentInChildren<ParticleSystem>().isPlaying));
        Assert.Equal(tnt, Count("TNT(Clone)"));
    }

    [Fact]
    public void PlayerRunsJumpsAndFallsBack()
    {
        // Half a second of full Horizontal input must carry the player from x 0 to between x 4 and
        // 5.
        Do("load Level_1", "wait 0.5", "axis Horizontal 1", "wait 0.5", "axis Horizontal 0");
        Assert.InRange(At.x, 4, 5);
        // Jump is driven as an axis here; 0.3 s of it must lift the player above y 3, and two
        // seconds later it must be back at y 1.
        Do("axis Jump 1", "wait 0.3", "axis Jump 0");
        Assert.True(At.y > 3, "jumped to " + At.y);
        Do("wait 2");
        Assert.Equal(1, At.y, 2);
    }

    [Fact]
    public void PickupsShowOnTheHud()
    {
        // Each touched bulb adds one to the HUD, and SilverKey makes the key count 1; the thorn
        // costs one life (3 left after 3.5 s), and Health gives it back (4).
        Do("load Level_1", "wait 0.5", "touch BulbPosition_1", "touch BulbPosition_2");
        Assert.Equal("\"2\"", See("LeveL_Manager.GameBulbText"));
        Do("touch SilverKey");
        Assert.Equal("\"1\"", See("LeveL_Manager.KeyCountText"));
        Do("touch Thorn", "wait 3.5");
        Assert.Equal(3, Lives);
        Do("touch Health");
        Assert.Equal(4, Lives);
    }

    [Fact]
    public void GateOpensOnlyWithItsKey()
    {
        Do("load Level_1", "wait 0.5", "touch Gate");
        // Touching the gate without a key leaves its Animator State null; after SilverKey is
        // touched, the same touch plays GateOpening.
        Assert.Null(Find<Gate_SilverKey>().GetComponent<Animator>().State);
        Do("touch SilverKey", "touch Gate");
        Assert.Equal("GateOpening", Find<Gate_SilverKey>().GetComponent<Animator>().State);
    }

    [Fact]
    public void StompedEnemyDiesForBulbs()
    {
        // Touching the clown counts as a stomp: two seconds later it is gone, the HUD shows 5
        // bulbs and Lives is still 5, so the touch costs no life.
        Do("load Level_1", "wait 0.5", "touch clown", "wait 2");
        Assert.Null(GameObject.Find("clown"));
        Assert.Equal("\"5\"", See("LeveL_Manager.GameBulbText"));
        Assert.Equal(5, Lives);
    }

    /// <summary>
    /// Each row gives the kill action, the wait before the corpse is touched and the most bulbs one
    /// kill may give; levels below 11 use a grout and the others a zombie.
    /// </summary>
    [Theory]
    [InlineData(6, "touch grout", "1.2", 20)]
    [InlineData(16, "touch zombie", "1.2", 100)]
    [InlineData(6, "press Space", "2.1", 20)]
    public void DeadEnemyScoresOnce(int level, string kill, string wait, int oneKill)
    {
        PlayerPrefs.SetInt("curentCharacher", 5);
        string enemy = level < 11 ? "grout" : "zombie";
        // Touching the dead enemy must not score it again, so the HUD must stay between 1 and
        // oneKill, for example 1 to 20 in level 6; "release Space" is harmless in the rows that
        // touch instead of shoot.
        Do("load Level_" + level, "wait 0.5", "touch EnemyLookout", kill, "release Space", "wait " + wait, "touch " + enemy, "wait 3");
        Assert.InRange(int.Parse(See("LeveL_Manager.GameBulbText").Trim('"')), 1, oneKill);
    }

    [Fact]
    public void EnemyHurtsThePlayerWhoComesBackAtTheLastCheckpoint()
    {
        // After Checkpoint_1, one enemy hit leaves 3 lives after 3.5 s, and the player must
        // reappear near x 20.
        Do("load Level_1", "wait 0.5", "touch Checkpoint_1", "touch EnemyBody", "wait 3.5");
        Assert.Equal(3, Lives);
        Assert.Equal(20, At.x, 1);
    }

    /// <summary>
    /// Each row gives a character, its way of shooting and the HUD text expected after the kill;
    /// the ninja row expects "10" where the other two expect "5".
    /// </summary>
    [Theory]
    [InlineData(5, "press Space", "\"5\"")]
    [InlineData(8, "click Alien.Shoot", "\"5\"")]
    [InlineData(10, "click Ninja.Shoot", "\"10\"")]
    public void ShotKillsTheEnemy(int character, string shoot, string bulbs)
    {
        PlayerPrefs.SetInt("curentCharacher", character);
        Do("load Level_1", "wait 0.5", "touch EnemyLookout", shoot, "release Space", "wait 2");
        Assert.Null(GameObject.Find("clown"));
        Assert.Equal(bulbs, See("LeveL_Manager.GameBulbText"));
    }

    [Theory]
    [InlineData(5, "Space")]
    [InlineData(10, "RightShift")]
    public void HeldShootKeyFiresOneShot(int character, string key)
    {
        PlayerPrefs.SetInt("curentCharacher", character);
        // The key is held for 0.3 s, yet exactly one Projectile may exist afterwards, so holding a
        // key does not repeat the shot.
        Do("load Level_1", "wait 0.5", "touch EnemyLookout", "press " + key, "wait 0.3", "release " + key, "wait 0.3");
        Assert.Single(Host.Objects(), g => g.GetComponent<Projectile>() != null);
    }

    /// <summary>
    /// The empty label marks level 1 as untimed: GameTimer must be hidden, and StartsWith with only
    /// a quote always holds; the other rows expect 01, 02 and 04 minutes with a 5 in the tens of
    /// seconds.
    /// </summary>
    [Theory]
    [InlineData(1, "")]
    [InlineData(5, "01:5")]
    [InlineData(10, "02:5")]
    [InlineData(20, "04:5")]
    public void TimedLevelCountsDown(int level, string label)
    {
        Do("load Level_" + level, "wait 2", "click LeveL_Manager.CancleBtn", "wait 6");
        Assert.Equal(label != "", Shown("GameTimer"));
        Assert.StartsWith("\"" + label, See("LeveL_Manager.GameMin"));
    }

    [Fact]
    public void VideoAfterGameOverGoesBackToTheLastCheckpoint()
    {
        // The checkpoint is touched before the thorn, so the video restart must put the player
        // near x 20; waitingText reads 2 two seconds after ShowAd, and the menu is gone three
        // seconds later.
        Do("load Level_5", "wait 0.5", "touch Checkpoint_1", "touch Thorn", "wait 1");
        Assert.True(Shown("gameOver_Plane"));
        Do("click LeveL_Manager.BtnFunction 1");
        Assert.True(Shown("restart_Plane"));
        Do("click LeveL_Manager.WatchVideoBtn", "click LeveL_Manager.ShowAd", "wait 2");
        Assert.Equal("\"2\"", See("LeveL_Manager.waitingText"));
        Do("wait 3");
        Assert.False(Shown("gameOver_Menu"));
        Assert.Equal(20, At.x, 1);
    }

    [Fact]
    public void GameOverRestartsTheLevelOrQuits()
    {
        // BtnFunction 4 after game over restarts at x 0 despite Checkpoint_1, unlike the video
        // path, which returns to x 20.
        Do("load Level_5", "wait 0.5", "touch Checkpoint_1", "touch Thorn", "wait 1", "click LeveL_Manager.BtnFunction 1", "click LeveL_Manager.BtnFunction 4", "wait 0.5");
        Assert.False(Shown("gameOver_Menu"));
        Assert.Equal(0, At.x, 1);
        Do("touch Thorn", "wait 1", "click LeveL_Manager.BtnFunction 2");
        Assert.True(Shown("Quit_Plane"));
        // Pause_Menu_Btns 6 on the quit plane must end in the b_Menu scene after six seconds.
        Do("click Game_CON.Pause_Menu_Btns 6", "wait 6");
        Assert.Equal("b_Menu", Scene);
    }

    [Fact]
    public void PauseStopsTheGameUntilResumed()
    {
        // While paused, a full Horizontal input for one second must leave the player at x 0; after
        // button 4 resumes, half a second moves it to x 4 or 5.
        Do("load Level_1", "wait 0.5", "press Submit", "release Submit", "axis Horizontal 1", "wait 1");
        Assert.True(Shown("pause_Plane"));
        Assert.Equal(0, At.x, 2);
        Do("click Game_CON.Pause_Menu_Btns 4", "wait 0.5");
        Assert.False(Shown("pause_Plane"));
        Assert.InRange(At.x, 4, 5);
        Do("click Game_CON.Pause_Menu_Btns 1");
        // Button 1 is expected to slow time to 0.01 rather than stop it, and the interstitial test
        // counts one ad shown on this same click.
        Assert.Equal(0.01f, Time.timeScale);
        Do("click Game_CON.Pause_Menu_Btns 3");
        Assert.True(Shown("Quit_Plane"));
        Do("click Game_CON.Pause_Menu_Btns 5");
        Assert.True(Shown("pause_Plane"));
        // Horizontal is released first; after button 2, timeScale must be 1 again and the player
        // back between x 0 and 1, although it stood at x 4 to 5 before.
        Do("axis Horizontal 0", "click Game_CON.Pause_Menu_Btns 2", "wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("pause_Plane"));
        Assert.InRange(At.x, 0, 1);
    }

    [Fact]
    public void ExitDoorPassesTheLevel()
    {
        // Starting from 100 points, six seconds walking right must collect all five bulbs and
        // reach the door, so 105 is saved, star index 2 is lit and key "1" holds 3.
        PlayerPrefs.SetInt("GamePointText", 100);
        Do("load Level_1", "wait 0.5", "axis Horizontal 1", "wait 6", "axis Horizontal 0", "wait 2.5");
        Assert.True(Shown("Level_Pass_Plane"));
        Assert.True(Shown("NextBtn"));
        Assert.Equal("\"5\"", See("LeveL_Manager.LastBulbText"));
        Assert.Equal("enabled on StarImage2", See("LeveL_Manager.StarImage[2]"));
        Assert.Equal("105", Pref("GamePointText"));
        Assert.Equal("1", Pref("PassLevel"));
        Assert.Equal("3", Pref("1"));
    }

    [Fact]
    public void VideoDoublesThePassedLevelsBulbs()
    {
        // One bulb, doubled by the video, shows 2; with no points saved before, GamePointText must
        // be 2 as well, and the button locks after one use.
        Do("load Level_1", "wait 0.5", "touch BulbPosition_1", "touch ExitDoor", "wait 1", "click LeveL_Manager.Double_Bulb_ShowAd");
        Assert.Equal("\"2\"", See("LeveL_Manager.LastBulbText"));
        Assert.Equal("2", Pref("GamePointText"));
        Assert.Equal("interactable False", See("LeveL_Manager.DoubleBulbBtn"));
    }

    /// <summary>
    /// Button 1 loads the next level, except after level 20, where it goes to b_Menu; only button 2
    /// saves DontShowFakeLoading, as 1.
    /// </summary>
    [Theory]
    [InlineData(1, 1, "Level_2")]
    [InlineData(20, 1, "b_Menu")]
    [InlineData(1, 2, "b_Menu")]
    public void PassMenuLoadsTheNextLevelOrTheMenu(int level, int button, string next)
    {
        Do("load Level_" + level, "wait 0.5", "touch ExitDoor", "wait 1", "click LeveL_Manager.LoadingFunction " + button);
        Assert.True(Shown("LoadingImage"));
        Assert.Equal(button == 2 ? "1" : "(none)", Pref("DontShowFakeLoading"));
        Do("wait 6");
        Assert.Equal(next, Scene);
    }

    [Fact]
    public void HintsShowWhenReachedAndCloseOnOk()
    {
        // HintCam shows 2.5 s after First_Censor, but Instruction_1 appears only one second later;
        // Second_Censor then swaps it for Instruction_2.
        Do("load Level_1", "wait 0.5", "touch First_Censor", "wait 2.5");
        Assert.True(Shown("HintCam"));
        Assert.False(Shown("Instruction_1"));
        Do("wait 1");
        Assert.True(Shown("Instruction_1"));
        Do("click First_Censor.BtnFunction1", "touch Second_Censor");
        Assert.False(Shown("Instruction_1"));
        Assert.True(Shown("Instruction_2"));
        Do("click Second_Censor.Btn_Function2");
        Assert.False(Shown("Instruction_2"));
    }

    [Fact]
    public void CameraPansToAHintAndBack()
    {
        // After Censor_1 the camera must sit exactly at (-110, 3, -18) with the controls hidden,
        // and three seconds after Done it must be near x -116 with the controls back.
        Do("load Level_1", "wait 9", "touch Second_Censor", "click Second_Censor.Btn_Function2", "wait 1", "touch Censor_1", "wait 4");
        Assert.True(Shown("CamHint_1"));
        Assert.False(Shown("GameControlDown"));
        Assert.Equal(new Vector3(-110, 3, -18), CamAt);
        Do("click Cam1.Done", "wait 3");
        Assert.False(Shown("CamHint_1"));
        Assert.True(Shown("GameControlDown"));
        Assert.Equal(-116, CamAt.x, 0);
    }

    [Fact]
    public void CameraFollowsThePlayerAndItsZoneRaisesTheSecondCamera()
    {
        Do("load Level_1", "wait 0.5", "axis Horizontal 1", "wait 1", "axis Horizontal 0", "wait 1");
        // The camera must stay within one unit of the player in x and at z -18; Cam_Select raises
        // vCam2 to priority 13, and Checkpoint_0 drops it to 2.
        Assert.Equal(At.x, CamAt.x, 1);
        Assert.Equal(-18, CamAt.z, 1);
        var manager = Find<LeveL_Manager>();
        Assert.Same(Player.transform, manager.vCam1.Follow);
        Do("touch Cam_Select", "wait 0.1");
        Assert.Equal(13, manager.vCam2.Priority);
        Do("touch Checkpoint_0");
        Assert.Equal(2, manager.vCam2.Priority);
    }

    [Fact]
    public void Level19TrapLightsItsFiresThenBringsOutTnt()
    {
        Do("load Level_19", "wait 0.5");
        var trap = Find<forLeve19>();
        // No fire's onCol is active before the trap is touched, and all are active 1.1 s after;
        // the two TNT objects appear only within the five seconds that follow.
        Assert.DoesNotContain(trap.fire1, f => f.onCol.activeSelf);
        Do("touch forLeve19", "wait 1.1");
        Assert.All(trap.fire1, f => Assert.True(f.onCol.activeSelf));
        Assert.False(Shown("L19_TNT_1"));
        Do("wait 5");
        Assert.True(Shown("L19_TNT_1") && Shown("L19_TNT_2"));
    }

    [Fact]
    public void Level20BridgeRisesWhenReached()
    {
        Do("load Level_20", "wait 0.5", "touch lv20_censor");
        Assert.Equal("support1", Find<lv20_censor>().brige.State);
    }

    [Fact]
    public void MovingBlocksBringTheBridgeAfterTenSeconds()
    {
        Do("load Level_12", "wait 0.5", "touch MoveBlocks");
        var blocks = Find<MoveBlocks>();
        Assert.Equal("Plane12", blocks.anim1.State);
        Assert.Equal("Plane13", blocks.anim2.State);
        Do("wait 9");
        Assert.False(Shown("BlockBridge"));
        // The bridge is still hidden at 9 s and shown at 10.1 s, by which time go2 and go3 are
        // both inactive.
        Do("wait 1.1");
        Assert.True(Shown("BlockBridge"));
        Assert.False(blocks.go2.activeSelf || blocks.go3.activeSelf);
    }

    [Fact]
    public void DoorRaisesBothPlanes()
    {
        Do("load Level_13", "wait 0.5", "touch OpenDoor");
        var door = Find<OpenDoor>();
        Assert.Equal("PlaneUp", door.anim1.State);
        Assert.Equal("Plane13Up", door.anim2.State);
    }

    [Fact]
    public void QuestionBoxGivesAnItem()
    {
        // The cover plays Box at once, but HealthBonus(Clone) appears only after 0.5 s and by 1.5
        // s.
        Do("load Level_1", "wait 0.5", "touch QuestionBox", "wait 0.5");
        Assert.Equal("Box", Find<Question_Box>().box_Cover.GetComponent<Animator>().State);
        Assert.False(Shown("HealthBonus(Clone)"));
        Do("wait 1");
        Assert.True(Shown("HealthBonus(Clone)"));
    }

    [Fact]
    public void InterstitialShowsOnPauseAndOnPass()
    {
        // The baseline is read after load, so ads shown while loading are not counted; pausing
        // adds one, and resuming then passing the level adds one more.
        Do("load Level_1", "wait 0.5");
        int shown = AdmobInst.Instance.Interstitial.ShownCount;
        Do("click Game_CON.Pause_Menu_Btns 1");
        Assert.Equal(shown + 1, AdmobInst.Instance.Interstitial.ShownCount);
        Do("click Game_CON.Pause_Menu_Btns 4", "touch ExitDoor", "wait 3");
        Assert.Equal(shown + 2, AdmobInst.Instance.Interstitial.ShownCount);
    }
}
