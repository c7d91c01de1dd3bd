/*
 * Shows the mission text for the level saved under "Selected Level", defaulting to 1, each time
 * the object is enabled and again at Start.
 */
using UnityEngine;

public class LevelObjectiveScript : MonoBehaviour {
	public UnityEngine.UI.Text text;
	public int level;
	string[] missionObjectives = {"Catch the Purse Snatcher", "Catch the Criminal", "Catch the Shooter", "Catch the Bully","Check the clues and find the missing person", "It's a Hit and Run, Catch the suspect","Catch the person doing suspicious activities","Catch the Drug Dealer","Catch the armed criminal","Catch the criminal roaming"};

	// Use this for initialization
	void Start () {
		level = PlayerPrefs.GetInt ("Selected Level", 1);
		// Levels 1 to 10 map to entries 0 to 9; any other stored value throws an
		// IndexOutOfRangeException here.
		text.text = missionObjectives [level - 1];
	}
	void OnEnable(){
		level = PlayerPrefs.GetInt ("Selected Level", 1);
		text.text = missionObjectives [level - 1];
	}
	
	// Update is called once per frame
	void Update () {
	}
}
