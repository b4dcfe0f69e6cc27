/*
 * Runs the shop panel: choosing a product, buying it through IAP_Bulb, and granting 100 bulbs
 * after a rewarded video, with a wait before the next one. Awake restores the hour and day of the
 * last reward from PlayerPrefs, and AddBulb records them again. CanfirmTime, called every frame
 * from Update, keeps the video button disabled until the hour or the day has changed.
 * ShopItemPricing stores the chosen product in w, which Proceed_Btn reads later, so it must be
 * called first.
 */
using UnityEngine.UI;

using UnityEngine;

public class Shop : MonoBehaviour
{
    public static Shop shop { get; set; }

    public GameObject noNetwork_Plane, NetworknotStable_Plane, shopPricing_Plane;

    public Text ItemText, priceText, CountDownText;
    /// <summary>
    /// Code of the product chosen in ShopItemPricing: 1, 2 and 3 for the 500, 1000 and 5000 bulb
    /// packs, and 4 for ad removal. Proceed_Btn ignores any other value.
    /// </summary>
    public int w;
    public int f;
   
    public Button watchVideo, noAdsBtn;

   
    private int savedTime, currentTime, currentMin, todaysDate, waitedTime;

    /// <summary>
    /// Hour of the day (0-23) when the last video reward was granted; 0 means no wait is running.
    /// </summary>
    private int hours = 0;
    /// <summary>
    /// Day of the month of the last video reward, so the wait also ends when the date changes.
    /// </summary>
    private int date = 0;

    private void Awake()
    {
        date = PlayerPrefs.GetInt("todaysDate", date);
        hours = PlayerPrefs.GetInt("currentTime", hours);
        shop = this;
        f = 0;
    }

    // Start is called before the first frame update
    void Start()
    {
        
        
    }
            

    void Update()
    {
        DisenableBtn();
        CanfirmTime();
        
    }
    

    public void ShowAd()
    {
        music_Manager.instance.BtnPress_Music();
        if (checkNetworkAvailability())
        {
            MyAdsScript.Instance.UserOptToWatchAd("shop");
        }

        
    }

    public void AddBulb()
    {
        
        int newBulb;
        int addBulb = 100;
        // The running total is the saved one, which a character purchase may have lowered since
        // the label was drawn.
        newBulb = PlayerPrefs.GetInt("GamePointText");
        newBulb = newBulb + addBulb;
        f = f + 1;
        PlayerPrefs.SetInt("GamePointText", newBulb);
        Menu_Manager.m_Mangaer.Bulb_Text.text = newBulb.ToString();
        Characters_Sel.SelecteCharacter.GamePointText.text = newBulb.ToString();

        hours = System.DateTime.Now.Hour;
        date = System.DateTime.Now.Day;

        PlayerPrefs.SetInt("currentTime", hours);
        PlayerPrefs.SetInt("todaysDate", date);

        watchVideo.interactable = false;

    }


    private bool checkNetworkAvailability()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            return true;
        }

        noNetwork_Plane.SetActive(true);
        return false;
    }
    public void No_network(int x)
    {
        music_Manager.instance.BtnPress_Music();
        if (x==1)
        {
            noNetwork_Plane.SetActive(false);
           
        }
        
        else if (x==0)
        {
            NetworknotStable_Plane.SetActive(false);
        }
        
    }
    public void ShopItemPricing(int x)
    {
        shopPricing_Plane.SetActive(true);
        // Each accepted value sets w and both labels. x = 0 closes the panel it has just opened,
        // and any other value leaves the panel open with the previous w and labels.
        if (x == 500)
        {
            w = 1;
            ItemText.text = "500 BULB";
            priceText.text = "$1.99";
        }
        if (x == 1000)
        {
             w = 2;
            ItemText.text = "1000 BULB";
            priceText.text = "$4.99";
        }
        if (x == 5000)
        {
            w = 3;
            ItemText.text = "5000 BULB";
            priceText.text = "$20";
        }
        if (x == 1)
        {
            w = 4;
            ItemText.text = "REMOVE ADS";
            priceText.text = "$1.00";
        }
        

        if (x == 0)
        {
            shopPricing_Plane.SetActive(false);
        }
     
       

    }
    public void Proceed_Btn()
    {
        music_Manager.instance.BtnPress_Music();

        if (checkNetworkAvailability())
        {
            if (w==1)
            {
                IAP_Bulb.instance.Buybulb500();
            }
            else if (w==2)
            {
                IAP_Bulb.instance.Buybulb1000();
            }
            else if (w==3)
            {
                IAP_Bulb.instance.Buybulb5000();
            }
            else if (w==4)
            {
                IAP_Bulb.instance.BuyNoAds();
            }

        }
    }

    private void UserOptToWatchAd()
    {

    }

    private void CanfirmTime()
    {
        {
            if (hours != 0)
            {
                watchVideo.interactable = false;
                CountDownText.text = "WAIT FOR AN HOUR";


                currentTime = System.DateTime.Now.Hour;
                currentMin = System.DateTime.Now.Minute;
                todaysDate = System.DateTime.Now.Day;

                savedTime = hours;

                // Example: reward at hour 14 and now hour 15 gives 15 - 14 = 1, so the wait ends.
                // At hour 14 the result is 0, and the button stays disabled unless the day has
                // changed.
                waitedTime = currentTime - hours;

                if (waitedTime >= 1 || date != todaysDate)
                {

                    PlayerPrefs.SetInt("currentTime", 0);
                    hours = 0;
                }
                
            }
            else
            {
                CountDownText.text = "Get 100 bulb";
                // With no wait running, the button follows the ad's readiness every frame, so it
                // turns on as soon as MyAdsScript reports a video ready.
                watchVideo.interactable = MyAdsScript.Instance.videoIsReady;

            }
        }

    }
    public void DisenableBtn()
    {
        // Once disabled, the button is not turned back on anywhere in this class.
        if (MyAdsScript.Instance.showAds != "yes")
        {
            noAdsBtn.GetComponent<Button>().interactable = false;
        }
    }
}
