/*
 * Runs the main menu and connects it to the ad SDK, analytics, the rate-us prompt and the
 * remove-ads purchase. Start keeps the "MM" object alive across scenes and hides the remove-ads
 * button if ads are already removed. It shows an interstitial only on a return from level
 * selection, and counts visits to decide when to prompt for a rating. The network delegate
 * callbacks initialise the ad SDK, with the received data on success or null on failure. A
 * purchase goes from RemoveAdsButton through handlerIAPItem to AndroidInAppPurchases, which
 * reports back to PurchaseSuccessful on this object.
 */
using UnityEngine;


using CodeStage.AntiCheat.ObscuredTypes;
using GssAdSdk;
using GSSAndroidInApp;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class MainMenuScript : GSSNetworkHandlerDelegate, IinAppPurchaseEvents
{


    public GameObject music;
    public GameObject rateUsDialog;
    public GameObject removeAdsButton;
    public Text adtext;




    void Start()
    {
        // DontDestroyOnLoad keeps the object named "MM" across later scene loads.
        DontDestroyOnLoad(GameObject.Find("MM"));
        MelrovikAds.logScreen("Main Menu");
        if (MelrovikAds.areAllAdsRemoved())
        {
            removeAdsButton.SetActive(false);
        }
        // LevelSelection.Start sets this flag to 1. Clearing it afterwards means a return to the
        // menu without passing through level selection shows no interstitial.
        if (PlayerPrefs.GetInt("ChartBoastPart") == 1)
        {
            MelrovikAds.logScreen("In Back to main menu ads");
            // MM_Ad_Call flips between 0 and 1, so successive returns alternate between the
            // "MainMenu" and "MainMenu1" placements.
            if (PlayerPrefs.GetInt("MM_Ad_Call") == 0)
            {
               
                MelrovikAds.getInterestitial("MainMenu");
                Debug.Log("MM AD HZ");
                PlayerPrefs.SetInt("MM_Ad_Call", 1);
            }
            else
            {
                MelrovikAds.getInterestitial("MainMenu1");
                Debug.Log("MM AD Unity");
                PlayerPrefs.SetInt("MM_Ad_Call", 0);
            }
            PlayerPrefs.SetInt("ChartBoastPart", 0);
        }
        // Visits start at 1 and are stored plus one. The first run reads 1, the second 2 and the
        // third 3, and 3 % 3 == 0 shows the dialog. It shows again on the 6th, 9th and later runs.
        int visits = PlayerPrefs.GetInt("ShowRateDialog", 1);
        int alreadyRated = PlayerPrefs.GetInt("AlreadyRated");
        if (alreadyRated == 0 && visits % 3 == 0)
        {
            MelrovikAds.logScreen("rate us dialoug displayed");
            ShowRateUsDialog();
        }
        visits += 1;
        PlayerPrefs.SetInt("ShowRateDialog", visits);

        

    }

    void Update()
    {
       
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            MelrovikAds.getExitAd("MainMenu");
        }
    }

    void ShowRateUsDialog()
    {
        // "rateus" becomes 1 once the like button is pressed, and after that the dialog never
        // opens again, even on every third visit.
        if (PlayerPrefs.GetInt("rateus", 0) == 0)
        {
            rateUsDialog.SetActive(true);
        }
    }

    public void StartButtonClick()
    {
        Application.LoadLevel("LevelSelectionScroll");
    }
    public void LikeItButton_OnClickListener()
    {
        PlayerPrefs.SetInt("rateus", 1);
        // The flag is saved to disk before the store opens, because opening the URL can move the
        // app to the background.
        PlayerPrefs.Save();
        if (Application.platform == RuntimePlatform.Android)
        {
            Application.OpenURL("market://details?id=" + AdNetworkID_Android.PACKAGE_NAME);
        }
        else
        {
        }
        // Flurry events are logged only on Android and iOS.
        if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            FlurryAgent.Instance.logEvent("Like It Button Click");
        }

        MelrovikAds.logScreen("Rate Button click");
    }

    public void FBlikeButton_OnClickListener()
    {
    }

    public void MoreButton_OnClickListener()
    {
        Application.OpenURL(AdNetworkID_Android.MORE_APPS_URL);
        MelrovikAds.logScreen("More Button click");

        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            FlurryAgent.Instance.logEvent("More Button Clicked ");
        }
    }
    public void BusButton_OnClickListener()
    {
        Application.LoadLevel("BusSelectionScene");
    }
    public void RemoveAdsButton()
    {
        // The product id is the package name followed by ".removeads".
        handlerIAPItem(AdNetworkID_Android.PACKAGE_NAME + ".removeads");
    }
    public void PurchaseSuccessful(string Id)
    {
       
        // The Id argument is not checked, so any successful purchase callback removes the ads. The
        // "RMAds" flag keeps that choice for later sessions.
        PlayerPrefs.SetInt("RMAds", 1);
        removeAdsButton.SetActive(false);
        MelrovikAds.removeAllAds();
    }
    public void handlerIAPItem(string id)
    {
        AndroidInAppPurchases.PurchaseItem(id, this);
    }

    public override void NetworkCallFailure(string errorMsg)
    {
        MelrovikAds.init(null);
    }

    public override void NetworkCallSuccess(string data)
    {
        MelrovikAds.init(data);
    }

    void OnApplicationPause(bool pause)
    {
        MelrovikAds.onApplicationPause(pause);
    }

    /// <summary>
    /// Requests a top-left banner. If ChartBoastPart is 1, it shows a Unity Ads video when one is
    /// ready and otherwise requests an interstitial. Unlike Start, it does not clear
    /// ChartBoastPart.
    /// </summary>
    public void Adstest()
    {
        MelrovikAds.getBanner("MainMenu", MelrovikAds.BannerTopLeftPosition, true);

        if (PlayerPrefs.GetInt("ChartBoastPart") == 1)
        {
            print("MainMenu AD");
            if (Advertisement.isReady())
            {
                Advertisement.Show();
            }
            else
            {
                MelrovikAds.getInterestitial("MainMenu");
                print("HZ MainMenu");
            }
        }
        // The "Adds" counter picks one of four placements and then goes up by one. For example, a
        // stored 5 gives 5 % 4 = 1, which requests "GamePlay1", sets the label to "Admob" and
        // stores 6.
        int adCount = PlayerPrefs.GetInt("Adds");
        if (adCount % 4 == 0)
        {
            MelrovikAds.getInterestitial("GamePlay");
            adtext.text = "Chartboost";
            adCount += 1;
            PlayerPrefs.SetInt("Adds", adCount);
        }
        else if (adCount % 4 == 1)
        {
            MelrovikAds.getInterestitial("GamePlay1");
            adtext.text = "Admob";
            adCount += 1;
            PlayerPrefs.SetInt("Adds", adCount);
        }
        else if (adCount % 4 == 2)
        {
            MelrovikAds.getInterestitial("GamePlay2");
            adtext.text = "Chartboost";
            adCount += 1;
            PlayerPrefs.SetInt("Adds", adCount);
        }
        else if (adCount % 4 == 3)
        {
            MelrovikAds.getInterestitial("GamePlay3");
            adtext.text = "Admob";
            adCount += 1;
            PlayerPrefs.SetInt("Adds", adCount);
        }


    }

    void OnApplicationResume()
    {
        MelrovikAds.onApplicationResume();
    }

    void OnApplicationQuit()
    {
        Debug.Log("   *****   Unity3D :     OnApplicationQuit()    called");
        MelrovikAds.onApplicationQuit();
    }



}
