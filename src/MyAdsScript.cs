/*
 * Rewarded videos and the "ads removed" setting. Awake loads a rewarded video; videoIsReady is
 * true while one is loaded. UserOptToWatchAd shows it, loads the next one, and when the video was
 * watched to the end gives the reward of the placement that asked for it. Whether ads are shown is
 * kept in PlayerPrefs under "showAds", so a purchase of ad removal outlasts a restart; rewarded
 * videos stay available either way, since the player asks for them.
 */
using UnityEngine;
using AdNetwork;

public class MyAdsScript : MonoBehaviour
{
    public static MyAdsScript Instance { get; set; }

    private const string ShowAdsKey = "showAds";
    private const string RewardedUnitId = "rewarded";

    /// <summary>The ad network's rewarded video; a host can read its ShownCount.</summary>
    public RewardedVideo Video { get; private set; }

    /// <summary>True while a rewarded video is loaded and can be shown.</summary>
    public bool videoIsReady
    {
        get { return Video != null && Video.IsLoaded; }
    }

    /// <summary>"yes" while ads are shown and "no" once they have been removed.</summary>
    public string showAds
    {
        get { return PlayerPrefs.GetString(ShowAdsKey, "yes"); }
    }

    /// <summary>
    /// Read straight from PlayerPrefs, so AdmobInst and BannerADs can ask before this script's
    /// Awake has run.
    /// </summary>
    public static bool AdsRemoved
    {
        get { return PlayerPrefs.GetString(ShowAdsKey, "yes") != "yes"; }
    }

    /// <summary>Turns banners and interstitials off for good.</summary>
    public static void RemoveAds()
    {
        PlayerPrefs.SetString(ShowAdsKey, "no");
    }

    private void Awake()
    {
        if (Instance == null)
        {
            DontDestroyOnLoad(gameObject);
            Instance = this;
        }
        else if (Instance != this)
        {
            Destroy(this);
            return;
        }

        Video = new RewardedVideo(RewardedUnitId);
        Video.Load();
    }

    /// <summary>
    /// Placements: "shop" grants the shop's 100 bulbs, "restart" returns to the last checkpoint and
    /// "level" doubles the level's bulbs. Does nothing when no video is loaded.
    /// </summary>
    public void UserOptToWatchAd(string placement)
    {
        Video.Show(watchedToEnd =>
        {
            Video.Load();
            if (watchedToEnd)
            {
                GiveReward(placement);
            }
        });
    }

    private void GiveReward(string placement)
    {
        if (placement == "shop")
        {
            Shop.shop.AddBulb();
        }
        else if (placement == "restart")
        {
            LeveL_Manager.Lv_mg.RestartLevel();
        }
        else if (placement == "level")
        {
            LeveL_Manager.Lv_mg.RewardPlayer();
        }
    }
}
