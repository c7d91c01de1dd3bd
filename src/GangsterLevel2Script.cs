/*
 * Runs the gangster level's intro: dropDown steps through two cameras and settles on a third while
 * the HUD and main camera stay off. When an object named GangsterCollider enters, the gangster
 * halts and faces the dog. Down then cuts between cameras before sending the gangster off again at
 * speed 15, showing an interstitial and the objective. OkPressed brings back the HUD and main
 * camera that Start hid.
 */
using UnityEngine;
using System.Collections;
using SWS;

public class GangsterLevel2Script : MonoBehaviour {
	public GameObject Gangstercam1,Gangstercam2,Gangstercam3,Gangstercam4,DogCam;
	public GameObject Dog,Gangster,MainCamera,Canvas,buttons,pause,boost;
	public GameObject objective;
	/// <summary>
	/// displayAdsOnce guards showAds, and Down sets it back to false right after its call.
	/// </summary>
	bool once=true,displayAdsOnce;

	// Use this for initialization
	void Start () {
		StartCoroutine("dropDown");
		MainCamera.SetActive (false);
		Canvas.SetActive (false);
		buttons.SetActive (false);
		pause.SetActive (false);
		boost.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	}
	IEnumerator dropDown(){
		Gangstercam1.SetActive (true);
		yield return new WaitForSeconds(2);
		Gangstercam1.SetActive (false);
		Gangstercam2.SetActive (true);
		yield return new WaitForSeconds(2);
		Gangstercam3.SetActive (true);
		Gangstercam2.SetActive (false);
		StopCoroutine("dropDown");
	}
	void OnTriggerEnter(Collider col){
		// once limits the stop-and-cutscene to the first matching entry.
		if (col.gameObject.name == "GangsterCollider" && once) {
			Gangster.GetComponent<splineMove>().enabled = false;
			Gangster.GetComponent<splineMove>().Pause();
			Gangster.GetComponent<Animation>().Play("idle");
			Gangstercam4.SetActive (true);
			Gangstercam3.SetActive(false);
			Gangster.transform.LookAt(Dog.transform);
			StartCoroutine("Down");
			once = false;
		}
	}
	/// <summary>
	/// Timeline from the trigger: at 1 s the dog camera, at 3 s back to camera four, at 5 s the dog
	/// camera again, at 7 s the gangster runs on, at 10 s the ad and the objective.
	/// </summary>
	IEnumerator Down(){
		yield return new WaitForSeconds(1);
		Gangstercam4.SetActive (false);
		DogCam.SetActive (true);
		yield return new WaitForSeconds(2);
		DogCam.SetActive (false);
		Gangstercam4.SetActive (true);
		yield return new WaitForSeconds(2);
		DogCam.SetActive (true);
		yield return new WaitForSeconds(2);
		Gangster.GetComponent<Animation>().Play("Male Runner");
		Gangster.GetComponent<splineMove>().enabled = true;
		Gangster.GetComponent<splineMove>().Resume();
		Gangster.GetComponent<splineMove>().ChangeSpeed(15.0f);
		yield return new WaitForSeconds (3);
		showAds();
		displayAdsOnce = false;
		objective.SetActive (true);
	}
	void showAds(){
		if (!displayAdsOnce) {
			displayAdsOnce=true;
			// The stored "Ads" count picks one of five placements by its remainder mod 5 and is
			// then increased and saved, so successive calls rotate; for example 7 gives 7 % 5 = 2,
			// requests "GamePlay2" and stores 8.
			int adShow=PlayerPrefs.GetInt("Ads");
			if(adShow%5==0){
				GssAdSdk.MelrovikAds.getInterestitial("GamePlay");
				GssAdSdk.MelrovikAds.logScreen("Admob Interstitial");
				Debug.Log("Admob Interstitial");
				adShow+=1;
				PlayerPrefs.SetInt("Ads",adShow);
			}else if(adShow%5==1){
				GssAdSdk.MelrovikAds.getInterestitial("GamePlay1");
				Debug.Log("Chartboost Interstitial");
				GssAdSdk.MelrovikAds.logScreen("Chartboost Interstitial");
				adShow+=1;
				PlayerPrefs.SetInt("Ads",adShow);
			}else if(adShow%5==2){
				GssAdSdk.MelrovikAds.getInterestitial("GamePlay2");
				GssAdSdk.MelrovikAds.logScreen("Admob Interstitial");
				Debug.Log("Admob Interstitial");
				adShow+=1;
				PlayerPrefs.SetInt("Ads",adShow);
			}else if(adShow%5==3){
				GssAdSdk.MelrovikAds.getInterestitial("GamePlay3");
				GssAdSdk.MelrovikAds.logScreen("Chartboost Interstitial");
				Debug.Log("Chartboost Interstitial");
				adShow+=1;
				PlayerPrefs.SetInt("Ads",adShow);
			}else if(adShow%5==4){
				GssAdSdk.MelrovikAds.getInterestitial("GamePlay4");
				GssAdSdk.MelrovikAds.logScreen("Admob Interstitial");
				Debug.Log("Admob Interstitial");
				adShow+=1;
				PlayerPrefs.SetInt("Ads",adShow);
			}
		}
	}
	public void OkPressed(){
		objective.SetActive (false);
		boost.SetActive (true);
		pause.SetActive (true);
		MainCamera.SetActive (true);
		Canvas.SetActive (true);
		buttons.SetActive (true);
	}
}
