/*
 * The banner shown on the level selection when coming back from a level. OnCreateBannerView loads
 * and shows a banner unless ads have been removed or one is already up; OnDesroyBannerView takes it
 * down. BannersShown counts every banner put on screen.
 */
using UnityEngine;
using AdNetwork;

public class BannerADs : MonoBehaviour
{
    public static BannerADs Instance { get; set; }

    private const string BannerUnitId = "banner";

    /// <summary>The banner on screen, or null when there is none.</summary>
    public BannerView Banner { get; private set; }
    public int BannersShown { get; private set; }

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
        }
    }

    public void OnCreateBannerView()
    {
        if (MyAdsScript.AdsRemoved || Banner != null)
        {
            return;
        }
        Banner = new BannerView(BannerUnitId);
        Banner.Load();
        if (Banner.Show())
        {
            BannersShown++;
        }
    }

    /// <summary>
    /// Also runs when ads have been removed, so a banner shown before the purchase goes away.
    /// </summary>
    public void OnDesroyBannerView()
    {
        if (Banner == null)
        {
            return;
        }
        Banner.Destroy();
        Banner = null;
    }
}
