/*
 * Interstitial ads, shown from the pause menu and after a level is passed. Awake loads one;
 * ShowAdIf_Ready shows it only when it is loaded and ads have not been removed, and loads the next
 * one when it closes.
 */
using UnityEngine;
using AdNetwork;

public class AdmobInst : MonoBehaviour
{
    public static AdmobInst Instance { get; set; }

    private const string InterstitialUnitId = "interstitial";

    /// <summary>The ad network's interstitial; a host can read its ShownCount.</summary>
    public InterstitialAd Interstitial { get; private set; }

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

        Interstitial = new InterstitialAd(InterstitialUnitId);
        Interstitial.Load();
    }

    public void ShowAdIf_Ready()
    {
        if (MyAdsScript.AdsRemoved || !Interstitial.IsLoaded)
        {
            return;
        }
        Interstitial.Show(() => Interstitial.Load());
    }
}
