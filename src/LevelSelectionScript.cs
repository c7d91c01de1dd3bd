/*
 * Drives the level selection screen: Start reads how many levels are unlocked and updates the
 * level buttons. A level button click stores the chosen level and its per-level data in
 * PlayerPrefs, removes the music object and hands the loading scene the name of the scene to open.
 * The four arrays are indexed by level number minus one and hold ten entries each.
 */
using UnityEngine;

public class LevelSelectionScript : MonoBehaviour 
{
	int totalUnlockedLevels;
	public GameObject watchAdsButton;
	int selectedLevel;
	string[] missionObjectives = {"Pick up the Tourist and Drop him to the next stop", "Pick up Tourists and Drop them to the check post", "Pick up the tourist and drop them to the hill top", "Pick tourist and drop them to the check point", "Pick up tourists and Drop them to the check post", "Pick the tourist up and go to the hill top", "Pick up tourists and Drop them to the check post", "Pick up tourist and Drop them to the next stop", "Pick up the tourist to the hill top", "Pick up tourist and Drop them to the check post"};
	int[] busStops = { 1, 1, 2, 1, 1, 3, 1, 4, 2, 5};
	int[] passengers = { 1, 2, 4, 3, 1, 6, 3, 7, 5, 11 };
	int[] time = { 300, 300, 320, 320, 380, 305, 320, 320, 310, 280 };
	
	public GameObject levels;
	void Start (){
		PlayerPrefs.SetInt("ChartBoastPart",1);
		totalUnlockedLevels = PlayerPrefs.GetInt ("Levels Unlocked", 1);
		CheckUnlockedLevels ();
		GssAdSdk.MelrovikAds.logScreen ("Level Selection Scene");
	}

	// Update is called once per frame
	void Update (){
	}
	void CheckUnlockedLevels (){
		levels = GameObject.Find("Levels");
		// Each child i from 1 to 9 that is below the unlocked count gets its first child hidden;
		// with 3 levels unlocked, children 1 and 2 change and child 0 is never touched.
		for (int i=1; i<10; i++) {
			if(i<totalUnlockedLevels){
				Transform t=levels.transform.GetChild(i);
				t.GetChild(0).gameObject.SetActive(false);
			}
		}
	}
	void ButtonsAnimation (){
	}
	public void WatchAdButtonClick (){
	}
	public void BackButtonClick (){
		audio.Play ();
		Application.LoadLevel ("MainMenu");
	}
	public void LevelButtonClick(int levelNum){
		audio.Play ();
		// Levels above the unlocked count are ignored, though the click sound has already played.
		if (levelNum > totalUnlockedLevels)
			return;
		selectedLevel = levelNum;
		PlayerPrefs.SetInt ("Selected Level", levelNum);
		GetLevelData ();
		Destroy (GameObject.FindGameObjectWithTag ("Music"));
		// Choosing 4 gives "Level4", which LoadingScript opens once the "Loading" scene starts.
		GameConstants.sceneToLoad = "Level" + selectedLevel;
		Application.LoadLevel ("Loading");
	}
	public void GetLevelData (){
		PlayerPrefs.SetString ("Objective", missionObjectives [selectedLevel - 1]);
		PlayerPrefs.SetInt ("Bus Stops Count", busStops [selectedLevel - 1]);
		PlayerPrefs.SetInt ("Passengers Count", passengers [selectedLevel - 1]);
		PlayerPrefs.SetInt ("Level Time", time [selectedLevel - 1]);
	}
	public void incentivizeUsers () {
	}

	void OnApplicationPause(bool pause){
	}
	void OnApplicationResume(){
	}
	void OnApplicationQuit(){
		Debug.Log ("   *****   Unity3D :     OnApplicationQuit()    called" );
		GssAdSdk.MelrovikAds.onApplicationQuit();
	}
}
