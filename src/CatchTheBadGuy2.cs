/*
 * A variant of the catch trigger. It looks up the dog and the "Buttons" object again at contact
 * time and plays the backpack takedown. After the howl it requests an interstitial, then shows the
 * completion canvas. The placement rotates over five names using the "Ads" PlayerPrefs counter,
 * the same key AdScript rotates over four. While displayAdsOnce is set, showAds makes no request.
 */
using System.Collections;
using GssAdSdk;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class CatchTheBadGuy2 : MonoBehaviour {
        public GameObject player,controls,canVas,canVasComplete,canVasboost,suspect,caughtCam,mainCam,dogHowl;
    public SWS.PathManager path2;
    /// <summary>
    /// Set by showAds and cleared at the end of dropDown.
    /// </summary>
    private bool displayAdsOnce=false;
    void Awake()
    {
        controls = GameObject.Find("Buttons");
    }
    
    // Use this for initialization
    void Start () 
    {
        caughtCam.SetActive(false);
        canVasComplete.SetActive(false);
        player = GameObject.Find("GermanShepherd");
    }
    

    void OnEnable()
    {
      
    }
    
    // Update is called once per frame
	void Update () {
		
	}
    
    public void OnTriggerEnter(Collider col)
    {
        if (col.transform.root.tag == "Player")
        {
            player = GameObject.Find("GermanShepherd");
            // GameObject.Find returns only active objects, so if "Buttons" is already inactive,
            // controls becomes null here.
            controls = GameObject.Find("Buttons");
            canVasboost.SetActive(false);
            controls.SetActive(false);
            canVas.SetActive(false);
            player.animation.Play("Claw");
            StartCoroutine(dropDown());
        }
    }
    IEnumerator dropDown()
    {
        suspect.animation.Play("Backpack Trip");
        mainCam.SetActive(false);
        caughtCam.SetActive(true);
        yield return new WaitForSeconds(0.35f);
        suspect.animation.Play("Backpack Stay Down");  
        // Here the spline mover is required; unlike CatchTheBadGuy, there is no null check before
        // Stop.
        suspect.GetComponent<SWS.splineMove>().Stop();
        player.transform.position = new Vector3(suspect.transform.position.x, suspect.transform.position.y, suspect.transform.position.z);
        player.animation.Play("Howl");
        dogHowl.SetActive(true);
        yield return new WaitForSeconds(player.animation["Howl"].length + 1f);
        canVasboost.SetActive(false);
        // The ad request and the completion canvas happen in the same frame, with the request
        // first.
        showAds();
        canVasComplete.SetActive(true);
        // Clearing the flag lets a later catch by this object request an ad again.
        displayAdsOnce = false;
        if (Application.loadedLevelName == "Level7")
        {
            // Only in "Level7": the "Dog sense" object is hidden once the suspect is caught. Find
            // needs it to be active at this point.
            GameObject.Find("Dog sense").SetActive(false);
        }
    }

    void showAds()
    {
        if (!displayAdsOnce)
        {
            displayAdsOnce = true;
            // A count of 0 picks "GamePlay", and 7 gives 7%5 = 2, so "GamePlay2". Each branch also
            // sends a screen name through MelrovikAds.logScreen and saves count+1.
            int count = PlayerPrefs.GetInt("Ads");
            if (count % 5 == 0)
            {
                MelrovikAds.getInterestitial("GamePlay");
                MelrovikAds.logScreen("Admob Interstitial");
                Debug.Log("Admob Interstitial");
                count++;
                PlayerPrefs.SetInt("Ads", count);
            }
            else if (count % 5 == 1)
            {
                MelrovikAds.getInterestitial("GamePlay1");
                Debug.Log("Chartboost Interstitial");
                MelrovikAds.logScreen("Chartboost Interstitial");
                count++;
                PlayerPrefs.SetInt("Ads", count);
            }
            else if (count % 5 == 2)
            {
                MelrovikAds.getInterestitial("GamePlay2");
                MelrovikAds.logScreen("Admob Interstitial");
                Debug.Log("Admob Interstitial");
                    
                count++;
                PlayerPrefs.SetInt("Ads", count);
            }
            else if (count % 5 == 3)
            {
                MelrovikAds.getInterestitial("GamePlay3");
                MelrovikAds.logScreen("Chartboost Interstitial");
                Debug.Log("Chartboost Interstitial");
                count++;
                PlayerPrefs.SetInt("Ads", count);
            }
            else if (count % 5 == 4)
            {
                MelrovikAds.getInterestitial("GamePlay4");
                MelrovikAds.logScreen("Admob Interstitial");
                Debug.Log("Admob Interstitial");
                count++;
                PlayerPrefs.SetInt("Ads", count);
            }
        }
    }

}
