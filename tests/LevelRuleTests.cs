// The level's rules: stars, the countdown, restart videos, no network, and mended slips.
using UnityEngine;
using Xunit;

public class LevelRuleTests : LevelPlay
{
    [Theory]
    [InlineData(1, 5, 3)]
    [InlineData(1, 0, 2)]
    [InlineData(6, 0, 1)]
    [InlineData(5, 0, 0)]
    public void StarsFollowTheLevelsMissingBulbs(int level, int bulbs, int stars)
    {
        Do("load Level_" + level, "wait 0.5");
        for (int i = 1; i <= bulbs; i++) Do("touch BulbPosition_" + i);
        Do("touch ExitDoor", "wait 2.5");
        // Level 1 scores 3 stars with all five bulbs and 2 with none, level 6 scores 1 with none
        // and level 5 scores 0, so the same empty run is worth a different count in each level.
        Assert.Equal(stars.ToString(), Pref(level.ToString()));
        // Only the StarImage at index stars - 1 may be enabled; with 0 stars, i == -1 never holds,
        // so all three must be off.
        for (int i = 0; i < 3; i++)
            Assert.Equal(i == stars - 1, Find<LeveL_Manager>().StarImage[i].enabled);
    }

    [Fact]
    public void SavedStarsAreNotLoweredByAWorsePass()
    {
        // The zero-bulb pass of level 6 scores 1 star in the theory above, so it must leave both
        // keys at their preset 3 while the pass plate still lights only StarImage0.
        PlayerPrefs.SetInt("LvStar6", 3);
        PlayerPrefs.SetInt("6", 3);
        Do("load Level_6", "wait 0.5", "touch ExitDoor", "wait 2");
        Assert.Equal("enabled on StarImage0", See("LeveL_Manager.StarImage[0]"));
        Assert.Equal("3", Pref("6"));
        Assert.Equal("3", Pref("LvStar6"));
        Assert.Equal("6", Pref("PassLevel"));
    }

    [Fact]
    public void Level5TimesOutIntoGameOverAfterAMinute()
    {
        // The countdown reads 01:59 twelve seconds after load; game over is still hidden at 71 s
        // and shown at 72 s, with the timer hidden and the video button locked.
        Do("load Level_5", "wait 12");
        Assert.Equal("\"01:59\"", See("LeveL_Manager.GameMin"));
        Do("wait 59");
        Assert.False(Shown("gameOver_Menu"));
        Do("wait 1");
        Assert.True(Shown("gameOver_Plane"));
        Assert.False(Shown("GameTimer"));
        Assert.Equal("interactable False", See("LeveL_Manager.watchVideoBtn"));
    }

    [Fact]
    public void TimeOutStopsTheCheckpointCountdown()
    {
        // The timer runs out 68 s after the checkpoint, and then a video restart is tried; six
        // seconds later game over is still shown and the player stands near x -12, not at the x 20
        // that the checkpoint gives in the other tests.
        Do("load Level_5", "wait 0.5", "touch Checkpoint_1", "wait 68", "touch Thorn", "wait 1",
           "click LeveL_Manager.BtnFunction 1", "click LeveL_Manager.ShowAd", "wait 6");
        Assert.True(Shown("gameOver_Plane"));
        Assert.Equal(-12, At.x, 1);
    }

    [Fact]
    public void RestartVideosAreLimitedPerLevel()
    {
        // With timers preset to 3, the button is still interactable after three videos and locks
        // on the fourth.
        PlayerPrefs.SetInt("timers", 3);
        Do("load Level_1", "wait 0.5");
        for (int i = 0; i < 3; i++) Do("click LeveL_Manager.WatchVideoBtn");
        Assert.Equal("interactable True", See("LeveL_Manager.watchVideoBtn"));
        Do("click LeveL_Manager.WatchVideoBtn");
        Assert.Equal("interactable False", See("LeveL_Manager.watchVideoBtn"));
    }

    [Theory]
    [InlineData(5, "touch Thorn", "ShowAd")]
    [InlineData(1, "touch ExitDoor", "Double_Bulb_ShowAd")]
    public void OfflineVideoOpensTheNoNetworkPanel(int level, string reach, string button)
    {
        // This row runs with no reachability, so the video button must open noNetwork_Plane
        // instead of playing a video; BtnFunction 5 closes it again.
        Application.internetReachability = NetworkReachability.NotReachable;
        Do("load Level_" + level, "wait 0.5", reach, "wait 1.5");
        // The count is read after the menu has been reached, so only the click itself is measured.
        int videos = MyAdsScript.Instance.Video.ShownCount;
        Do("click LeveL_Manager." + button);
        Assert.True(Shown("noNetwork_Plane"));
        Assert.Equal(videos, MyAdsScript.Instance.Video.ShownCount);
        Do("click LeveL_Manager.BtnFunction 5");
        Assert.False(Shown("noNetwork_Plane"));
    }

    [Fact]
    public void Level14PassesThroughItsOwnDirector()
    {
        Do("load Level_14", "wait 0.5", "touch BulbPosition_1", "touch ExitDoor", "wait 2");
        Assert.True(Shown("Level_Pass_Plane"));
        Assert.Equal("3", Pref("GamePointText"));
        Assert.Equal("14", Pref("PassLevel"));
    }

    [Fact]
    public void RobotReachesTheExitWithoutErrors()
    {
        // Character 7 spawns the robot, and Host.Exceptions must still be empty after it walks
        // through the exit door and the pass plate is shown.
        PlayerPrefs.SetInt("curentCharacher", 7);
        Do("load Level_1", "wait 0.5", "touch ExitDoor", "wait 1");
        Assert.Equal("robot(Clone)", Player.name);
        Assert.True(Shown("Level_Pass_Plane"));
        Assert.Empty(Host.Exceptions);
    }
}
