/*
 * In-app purchases started from Shop.Proceed_Btn: three bulb packs and ad removal. A paid bulb
 * pack adds to the saved "GamePointText" total and shows the new total on the menu's and the
 * character panel's bulb texts, as Shop.AddBulb does. Paid ad removal turns ads off for good and
 * takes down the banner. A failed purchase opens the shop's NetworknotStable_Plane.
 */
using UnityEngine;
using Store;

public class IAP_Bulb : MonoBehaviour
{
    public static IAP_Bulb instance { get; set; }

    public const string Bulb500 = "bulb_500";
    public const string Bulb1000 = "bulb_1000";
    public const string Bulb5000 = "bulb_5000";
    public const string NoAds = "no_ads";

    /// <summary>The store; a host can read its Bought and Failed lists.</summary>
    public AppStore AppStore { get; private set; }

    private void Awake()
    {
        if (instance == null)
        {
            DontDestroyOnLoad(gameObject);
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(this);
            return;
        }

        AppStore = new AppStore();
        AppStore.AddProduct(Bulb500);
        AppStore.AddProduct(Bulb1000);
        AppStore.AddProduct(Bulb5000);
        AppStore.AddProduct(NoAds);
    }

    public void Buybulb500()
    {
        AppStore.Purchase(Bulb500, OnPaid, OnFailed);
    }

    public void Buybulb1000()
    {
        AppStore.Purchase(Bulb1000, OnPaid, OnFailed);
    }

    public void Buybulb5000()
    {
        AppStore.Purchase(Bulb5000, OnPaid, OnFailed);
    }

    public void BuyNoAds()
    {
        AppStore.Purchase(NoAds, OnPaid, OnFailed);
    }

    private void OnPaid(string productId)
    {
        if (productId == Bulb500)
        {
            AddBulbs(500);
        }
        else if (productId == Bulb1000)
        {
            AddBulbs(1000);
        }
        else if (productId == Bulb5000)
        {
            AddBulbs(5000);
        }
        else if (productId == NoAds)
        {
            MyAdsScript.RemoveAds();
            BannerADs.Instance.OnDesroyBannerView();
        }
    }

    private void OnFailed(string productId, string reason)
    {
        Shop.shop.NetworknotStable_Plane.SetActive(true);
    }

    private void AddBulbs(int amount)
    {
        int total = PlayerPrefs.GetInt("GamePointText") + amount;
        PlayerPrefs.SetInt("GamePointText", total);
        Menu_Manager.m_Mangaer.Bulb_Text.text = total.ToString();
        Characters_Sel.SelecteCharacter.GamePointText.text = total.ToString();
    }
}
