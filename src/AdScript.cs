/*
 * On scene start, sets the "ChartBoastPart" PlayerPrefs flag, clears banners through MelrovikAds
 * and requests one interstitial. The placement rotates with the persisted "Ads" counter.
 * CatchTheBadGuy2 advances the same key over five placements, so both scripts step one shared
 * sequence.
 */
using GssAdSdk;
using Holoville.HOTween;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class AdScript : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
        PlayerPrefs.SetInt("ChartBoastPart",1);
        MelrovikAds.destroyBanners();
		// GetInt returns 0 when the key is absent, so a first run takes "GamePlay". A stored 6
		// gives 6%4 = 2 and "GamePlay2".
		int count=PlayerPrefs.GetInt("Ads");
		if (count%4 == 0)
		{
            MelrovikAds.getInterestitial("GamePlay");
            print("CB Interstitial");
		    // Saving count+1 after the request moves the next scene load on to the following
		    // placement.
		    count++;
		    PlayerPrefs.SetInt("Ads",count);
		}
		else if (count %4==1)
		{
            MelrovikAds.getInterestitial("GamePlay1");
            print("HZ Interstitial");
		    count++;
		    PlayerPrefs.SetInt("Ads", count);
		}
		else if (count%4 == 2)
		{
            MelrovikAds.getInterestitial("GamePlay2");
            print("Admob Interstitial");
		    count++;
		    PlayerPrefs.SetInt("Ads", count);
		}
		else if (count%4 == 3)
		{
            MelrovikAds.getInterestitial("GamePlay3");
            print("CB Interstitial");
		    count++;
		    PlayerPrefs.SetInt("Ads", count);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
