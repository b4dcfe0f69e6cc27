// The menu's jobs (b_Menu), played through the start's commands as a player does.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;
using Xunit.Sdk;

public abstract class MenuPlay : Play
{
    /// <summary>
    /// The whole reply is compared, so member must be written exactly as in the show command, and
    /// shown includes any quotes, as in "\"499\"".
    /// </summary>
    protected static void See(string member, string shown) => Assert.Equal(member + " = " + shown, Do("show " + member));
    /// <summary>
    /// The value is joined as text, so ints and strings compare alike; a key that was never saved
    /// is expected as (none).
    /// </summary>
    protected static void Saved(string key, object value) => Assert.Equal(key + " = " + value, Do("prefs " + key));

    /// <summary>A returning player's start: fake loading, touch to start, the map.</summary>
    protected static void ToMap()
    {
        // firsTime 2 skips the language choice of a first run; 5.1 s outlasts the fake loading,
        // which FirstRunLoadsThenLanguageChoiceThenTouchToStart sees end by 5.1 s.
        PlayerPrefs.SetInt("firsTime", 2);
        Do("load b_Menu", "wait 5.1", "click Menu_Manager.Cam_Move_TO_Map", "wait 1");
    }

    /// <summary>
    /// Returns the skip reason while the local hour is below fromHour and null from then on; xUnit
    /// runs a test whose Skip is null.
    /// </summary>
    internal static string TooEarly(int fromHour) => DateTime.Now.Hour < fromHour
        ? "needs local hour >= " + fromHour + ": Shop takes a reward at hour 0 for 'no wait'" : null;
}

/// <summary>A fact skipped, with the reason shown, before the local hour fromHour.</summary>
public sealed class FromHourFactAttribute : FactAttribute
{
    /// <summary>
    /// Skip is set in the constructor, so the hour is checked when xUnit creates the attribute, not
    /// when the test body runs.
    /// </summary>
    public FromHourFactAttribute(int fromHour) => Skip = MenuPlay.TooEarly(fromHour);
}

/// <summary>An inline data row skipped, with the reason shown, before the local hour fromHour.</summary>
public sealed class FromHourDataAttribute : DataAttribute
{
    readonly object[] row;
    /// <summary>
    /// The row is kept as given and its Skip is set from the hour the same way as in
    /// FromHourFactAttribute.
    /// </summary>
    public FromHourDataAttribute(int fromHour, params object[] row) { this.row = row; Skip = MenuPlay.TooEarly(fromHour); }
    /// <summary>
    /// Yields only its own row, so each attribute on a theory makes one case.
    /// </summary>
    public override IEnumerable<object[]> GetData(MethodInfo testMethod) => new[] { row };
}

public class MenuTests : MenuPlay
{
    [Fact]
    public void FirstRunLoadsThenLanguageChoiceThenTouchToStart()
    {
        // On a fresh run, the loading text is on at 1.5 s and the language canvas at 5.1 s; one
        // Next turns English into Chinese, saved as UserLanguage 2.
        Do("load b_Menu", "wait 1.5");
        See("Menu_Manager.Loading_Text.enabled", "True");
        Do("wait 3.6");
        See("Menu_Manager.languageCanvas", "active");
        See("Language.firstLanguageTypeText", "\"ENGLISH\"");
        Do("click Language.Nextbtn");
        See("Language.firstLanguageTypeText", "\"CHINESE\"");
        See("Language.touchToStartText", "\"开始吧\"");
        Do("click Menu_Manager.ProceedBtnFunction", "wait 1.1");
        See("Menu_Manager.languageCanvas", "inactive");
        See("Menu_Manager.Touch_To_Start_Image", "active");
        Saved("UserLanguage", 2);
        Saved("firsTime", 2);
    }

    [Fact]
    public void TouchToStartOpensTheMapAndItsChapterPlanes()
    {
        ToMap();
        See("Menu_Manager.Touch_To_Start_Image", "inactive");
        See("Menu_Manager.mainMap", "active");
        See("Menu_Manager.charcter_Shop_Settings_Image", "active");
        Do("click Menu_Manager.Enable_Disable_ 4", "wait 0.5");
        See("Menu_Manager.RockyEnds_Plane", "active");
        See("Menu_Manager.mainMap", "inactive");
        Do("click Menu_Manager.Enable_Disable_ -4", "wait 0.5");
        See("Menu_Manager.RockyEnds_Plane", "inactive");
        See("Menu_Manager.mainMap", "active");
    }

    [Fact]
    public void LevelButtonsUnlockUpToTheSavedProgress()
    {
        PlayerPrefs.SetInt("PassLevel", 6);
        Do("load b_Menu", "wait 0.1");
        // PassLevel 6 unlocks the button at index 6 but not 7, and the menu copies the value to
        // saveLevel.
        See("Level_Button.LevelButton[6]", "interactable True");
        See("Level_Button.LevelButton[7]", "interactable False");
        Saved("saveLevel", 6);
    }

    [Fact]
    public void CharacterBoughtWithBulbsAndSelectedPlaysTheChosenLevel()
    {
        PlayerPrefs.SetInt("GamePointText", 600);
        PlayerPrefs.SetInt("PassLevel", 2);
        ToMap();
        // Loading_ 3 on the first chapter opens the character plane before level 3 is proceeded
        // to.
        Do("click Menu_Manager.Enable_Disable_ 1", "wait 0.5", "click Level_Button.Loading_ 3", "wait 1");
        See("Menu_Manager.Character_Plane", "active");
        Do("click Characters_Sel.ThirdCharacterBt");
        See("Characters_Sel.Character_Name", "\"Mustach\"");
        See("Characters_Sel.buy", "\"500\"");
        Do("click Characters_Sel.BuyBtn");
        // 600 less the 500 price leaves 100.
        See("Characters_Sel.GamePointText", "\"100\"");
        See("Characters_Sel.BUY", "inactive");
        Saved("Bought3", 1);
        Do("click Characters_Sel.SelectBtn", "wait 0.1");
        See("Characters_Sel.select", "\"SELECTED\"");
        Saved("curentCharacher", 3);
        // Exactly one active child under MapCharSpawn may exist, and it must be the bought
        // character.
        Transform map = GameObject.Find("MapCharSpawn").transform;
        Assert.Equal("mustash(Clone)", Assert.Single(Shown(map)).name);
        // The reply to the last command must end with " in Level_3", the scene that Proceed
        // loaded.
        Assert.EndsWith(" in Level_3", Do("click Level_Button.Proceed", "wait 4"));
        Assert.Equal("mustash(Clone)", Player.name);
    }

    /// <summary>
    /// Collects only direct children that are active in the hierarchy; grandchildren are not looked
    /// at.
    /// </summary>
    static List<GameObject> Shown(Transform parent)
    {
        var shown = new List<GameObject>();
        for (int i = 0; i < parent.childCount; i++)
            if (parent.GetChild(i).gameObject.activeInHierarchy) shown.Add(parent.GetChild(i).gameObject);
        return shown;
    }

    [Fact]
    public void BulbPackFailsWithTheUnpaidStoreAndGrantsBulbsWhenPaid()
    {
        PlayerPrefs.SetInt("GamePointText", 200);
        // With the default Pay, which refuses every payment, the 1000 pack opens
        // NetworknotStable_Plane and gives nothing; once Pay returns true, the same proceed adds
        // 1000 to the 200.
        Do("load b_Menu", "click Menu_Manager.Shop_Btn 1", "click Shop.ShopItemPricing 1000", "click Shop.Proceed_Btn");
        See("Shop.NetworknotStable_Plane", "active");
        Saved("GamePointText", 200);
        Do("click Shop.No_network 0");
        See("Shop.NetworknotStable_Plane", "inactive");
        Store.AppStore.Pay = id => true;
        Do("click Shop.Proceed_Btn");
        Saved("GamePointText", 1200);
        See("Menu_Manager.Bulb_Text", "\"1200\"");
        See("Shop.NetworknotStable_Plane", "inactive");
    }

    /// <summary>
    /// The test is skipped before 1 a.m. because, as TooEarly says, the shop takes a reward at hour
    /// 0 for no wait.
    /// </summary>
    [FromHourFact(1)]
    public void ShopVideoGrantsHundredBulbsThenWaitsAnHour()
    {
        PlayerPrefs.SetInt("GamePointText", 50);
        Do("load b_Menu", "click Menu_Manager.Shop_Btn 1", "wait 0.1");
        See("Shop.watchVideo", "interactable True");
        See("Shop.CountDownText", "\"Get 100 bulb\"");
        Do("click Shop.ShowAd", "wait 0.1");
        Saved("GamePointText", 150);
        See("Menu_Manager.Bulb_Text", "\"150\"");
        See("Shop.CountDownText", "\"WAIT FOR AN HOUR\"");
        See("Shop.watchVideo", "interactable False");
        // The hour of the reward is saved, which is the value that the rule test backdates.
        Saved("currentTime", DateTime.Now.Hour);
    }

    [Fact]
    public void RemovingAdsLocksTheButtonAndDropsTheBannerOnReturn()
    {
        Store.AppStore.Pay = id => true;
        // Pricing item 1 removes ads; with Pay returning true, the purchase saves showAds as no
        // and locks the button.
        Do("load b_Menu", "click Menu_Manager.Shop_Btn 1", "click Shop.ShopItemPricing 1", "click Shop.Proceed_Btn", "wait 0.1");
        Saved("showAds", "no");
        See("Shop.noAdsBtn", "interactable False");
        // DontShowFakeLoading 1 makes the reload skip the fake loading, and the banner must be
        // null one second later.
        PlayerPrefs.SetInt("DontShowFakeLoading", 1);
        Do("load b_Menu", "wait 1");
        See("BannerADs.Banner", "null");
    }

    [Fact]
    public void MusicAndSoundSettingsAreSavedAndAppliedAtTheNextStart()
    {
        ToMap();
        Do("click Menu_Manager.Settings_Btn 1", "wait 1");
        See("Menu_Manager.Settings_Plane", "active");
        Do("click settings.MusicButtons 2", "click settings.MusicButtons 4");
        Saved("GameMusic", 1);
        Saved("SoundFX", 1);
        // This restart clears the host and re-registers the scenes, so only the prefs file carries
        // GameMusic and SoundFX, both 1, into the next load.
        Host.Reset();
        Scenes.Register();
        PlayerPrefs.FilePath = PlayerPrefs.FilePath;   // a new app start reads the saved file
        Do("load b_Menu", "wait 0.1");
        See("music_Manager.musicPlayer", "disabled on musicPlayer");
        See("music_Manager.FXPlayer", "disabled on FXPlayer");
        See("settings.gameMusicOn", "active");
        See("settings.gameMusicOff", "inactive");
        See("settings.soundFXOn", "active");
        See("settings.soundFXOff", "inactive");
    }

    [Fact]
    public void AboutExitDialogAndPrivacyLink()
    {
        Do("load b_Menu", "click Menu_Manager.Settings_Btn 2");
        See("Menu_Manager.About_Plane", "active");
        Do("click Menu_Manager.Settings_Btn 3");
        See("Menu_Manager.About_Plane", "inactive");
        // Cancel opens the exit dialog; ExitFunc 2 closes it without quitting, and ExitFunc 1
        // quits.
        Do("press Cancel", "release Cancel");
        See("Menu_Manager.Exit_Plane", "active");
        Do("click Menu_Manager.ExitFunc 2");
        See("Menu_Manager.Exit_Plane", "inactive");
        Assert.False(Application.QuitCalled);
        Do("click Menu_Manager.ExitFunc 1");
        Assert.True(Application.QuitCalled);
        Do("click Menu_Manager.Openurl");
        // Exactly one URL may have been opened, and it must contain privacy.
        Assert.Contains("privacy", Assert.Single(Application.OpenedUrls));
    }

    [Fact]
    public void SavedStarsShowOnTheirLevelButtons()
    {
        // Key "7" holding 2 stars shows only the middle of level 7's three star objects; level 8,
        // never saved, shows none.
        PlayerPrefs.SetInt("7", 2);
        ToMap();
        Do("click Menu_Manager.Enable_Disable_ 2", "wait 0.5");
        See("Star_Rating.CastleWall_Lv7_Star", "[inactive, active, inactive]");
        See("Star_Rating.CastleWall_Lv8_Star", "[inactive, inactive, inactive]");
    }

    [Fact]
    public void BackFromALevelOpensItsChapterWithTheBanner()
    {
        // With DontShowFakeLoading 1 and PassLevel 12, the menu opens GreenPasture_Plane within
        // 0.6 s with the banner showing, and the flag is rewritten as 2.
        PlayerPrefs.SetInt("DontShowFakeLoading", 1);
        PlayerPrefs.SetInt("PassLevel", 12);
        Do("load b_Menu", "wait 0.6");
        See("Menu_Manager.GreenPasture_Plane", "active");
        See("Menu_Manager.mainMap", "inactive");
        See("BannerADs.Banner.IsShowing", "True");
        Saved("DontShowFakeLoading", 2);
    }
}
