using UnityEngine;

public class ObjectiveComp : MonoBehaviour {
	GameObject sound;
	// Use this for initialization
	void Start () {
		// "Gameplay sound" must be active, or Find returns null.
		sound = GameObject.Find("Gameplay sound");
		sound.SetActive(false);

		// The "Adds" count is kept separate from "Ads" and cycles four placements. For example, 6
		// gives "GamePlay2" and stores 7.
		int adShow=PlayerPrefs.GetInt("Adds");
		if(adShow%4==0){
			GssAdSdk.MelrovikAds.getInterestitial("GamePlay");
			adShow+=1;
			PlayerPrefs.SetInt("Adds",adShow);

		}else if(adShow%4==1){
			GssAdSdk.MelrovikAds.getInterestitial("GamePlay1");
			adShow+=1;
			PlayerPrefs.SetInt("Adds",adShow);
		}else if(adShow%4==2){
			GssAdSdk.MelrovikAds.getInterestitial("GamePlay2");
			adShow+=1;
			PlayerPrefs.SetInt("Adds",adShow);
		}else if(adShow%4==3){
			GssAdSdk.MelrovikAds.getInterestitial("GamePlay3");
			adShow+=1;
			PlayerPrefs.SetInt("Adds",adShow);
		}
		// This adds one to the stored count when the highest unlocked level is completed, and only
		// below level 10.
		if (PlayerPrefs.GetInt ("Selected Level") < 10 && PlayerPrefs.GetInt ("Selected Level") >= PlayerPrefs.GetInt ("Levels Unlocked", 1)) {
			PlayerPrefs.SetInt ("Levels Unlocked", PlayerPrefs.GetInt ("Levels Unlocked", 1) + 1);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
