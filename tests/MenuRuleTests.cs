// The menu's rule cases: when the shop's video wait ends, buying with too few bulbs, no network.
using System;
using UnityEngine;
using Xunit;

public class MenuRuleTests : MenuPlay
{
    /// <summary>
    /// The first argument of each row is the local hour from which it runs; then come the hours and
    /// days back for the saved time, and whether the shop still waits.
    /// </summary>
    [Theory]
    [FromHourData(2, 1, 0, false)]
    [FromHourData(0, 0, 1, false)]
    [FromHourData(1, 0, 0, true)]
    public void ShopVideoWaitEndsOnTheNextHourOrDay(int hoursAgo, int daysAgo, bool waits)
    {
        DateTime now = DateTime.Now;
        // The saved hour is never below 1, and the saved day is yesterday, or 2 on the first of a
        // month so that it still differs from today; at 14:00 on day 1, the row (0, 1) saves hour
        // 14 and day 2.
        int hour = Math.Max(1, now.Hour - hoursAgo), day = daysAgo == 0 ? now.Day : now.Day == 1 ? 2 : now.Day - 1;
        PlayerPrefs.SetInt("currentTime", hour);
        PlayerPrefs.SetInt("todaysDate", day);
        Do("load b_Menu", "click Menu_Manager.Shop_Btn 1", "wait 0.1");
        See("Shop.CountDownText", waits ? "\"WAIT FOR AN HOUR\"" : "\"Get 100 bulb\"");
        See("Shop.watchVideo", "interactable " + !waits);
        // Once the wait has ended, the shop must reset currentTime to 0; while it still waits, the
        // saved hour must stay.
        Saved("currentTime", waits ? hour : 0);
    }

    [Fact]
    public void BuyingWithTooFewBulbsChangesNothing()
    {
        // 499 is one short of the 500 that the third character costs in the menu tests, so points,
        // BUY/SELECT and the unsaved Bought3 must stay as they were.
        PlayerPrefs.SetInt("GamePointText", 499);
        Do("load b_Menu", "click Menu_Manager.Enable_Disable_Character_Plane 1", "wait 1",
           "click Characters_Sel.ThirdCharacterBt", "click Characters_Sel.BuyBtn");
        See("Characters_Sel.GamePointText", "\"499\"");
        See("Characters_Sel.BUY", "active");
        See("Characters_Sel.SELECT", "inactive");
        Saved("GamePointText", 499);
        Saved("Bought3", "(none)");
    }

    [Fact]
    public void OfflineShopOpensNoNetworkAndGrantsNothing()
    {
        PlayerPrefs.SetInt("GamePointText", 200);
        Application.internetReachability = NetworkReachability.NotReachable;
        Do("load b_Menu", "click Menu_Manager.Shop_Btn 1", "click Shop.ShowAd");
        See("Shop.noNetwork_Plane", "active");
        Do("click Shop.No_network 1");
        See("Shop.noNetwork_Plane", "inactive");
        // Offline, both the video and the 500 pricing item must open noNetwork_Plane rather than
        // NetworknotStable_Plane, and the points stay at 200.
        Do("click Shop.ShopItemPricing 500", "click Shop.Proceed_Btn");
        See("Shop.noNetwork_Plane", "active");
        See("Shop.NetworknotStable_Plane", "inactive");
        Do("click Shop.No_network 1", "wait 0.1");
        See("Shop.noNetwork_Plane", "inactive");
        See("Shop.CountDownText", "\"Get 100 bulb\"");
        Saved("GamePointText", 200);
    }

    [Fact]
    public void ShopVideoAfterACharacterPurchaseAddsToTheRemainingBulbs()
    {
        // 600 less the 500 character price is 100, plus the 100 a shop video gives, makes 200;
        // both bulb texts must show it, so the video adds to the saved remainder.
        PlayerPrefs.SetInt("GamePointText", 600);
        Do("load b_Menu", "click Menu_Manager.Enable_Disable_Character_Plane 1", "wait 1",
           "click Characters_Sel.ThirdCharacterBt", "click Characters_Sel.BuyBtn",
           "click Menu_Manager.Enable_Disable_Character_Plane 2", "wait 1", "click Menu_Manager.Shop_Btn 1", "click Shop.ShowAd");
        Saved("GamePointText", 200);
        See("Menu_Manager.Bulb_Text", "\"200\"");
        See("Characters_Sel.GamePointText", "\"200\"");
    }
}
