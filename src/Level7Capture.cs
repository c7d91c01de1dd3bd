/*
 * Ends a chase when the player enters this trigger: the controls and canvas go away, and the
 * suspect trips and stays down under a caught camera. The player moves onto the suspect and howls,
 * and after the howl plus one second the completion canvas appears. Finishing the scenes named
 * "level 1" or "level 5" saves the next level as unlocked.
 */
using UnityEngine;
using System.Collections;

public class Level7Capture : MonoBehaviour {
	public GameObject player, controls, canVas, canVasComplete, canVasboost, suspect, caughtCam, mainCam;
	public GameObject dogHowl;

	public GameObject pauseButton;
	// Use this for initialization
	void Awake () {
		// Awake runs before Start, so controls is found by name in time for Start to enable it.
		controls = GameObject.Find ("Buttons");
	}
	void Start () {
		controls.SetActive (true);
		caughtCam.SetActive (false);
		canVasComplete.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter(Collider col){
		// There is no once flag, so each further entry starts dropDown again.
		if (col.transform.root.tag == "Player") {
			controls.SetActive (false);
			canVas.SetActive (false);
			player.animation.Play ("Claw");
			StartCoroutine (dropDown ());
		}
	}
	IEnumerator dropDown(){
		suspect.GetComponent<Animator> ().SetBool ("trip", true);
		caughtCam.SetActive (true);
		mainCam.SetActive (false);
		yield return new WaitForSeconds (0.35f);
		if (suspect.GetComponent<SWS.splineMove> () != null) {
			suspect.GetComponent<SWS.splineMove>().Stop();		
		}
		pauseButton.SetActive(false);
		suspect.GetComponent<Animator> ().SetBool ("staydown", true);
		player.transform.position = new Vector3 (suspect.transform.position.x, suspect.transform.position.y, suspect.transform.position.z);
		player.animation.Play ("Howl");
		dogHowl.SetActive(true);
		yield return new WaitForSeconds (player.animation["Howl"].length+1.0f);
		canVasboost.SetActive (false);
		canVasComplete.SetActive (true);

		if(Application.loadedLevelName == "level 1"){
			PlayerPrefs.SetString("Level_2_Unlocked","true");
			
		}
		if(Application.loadedLevelName == "level 5"){
			PlayerPrefs.SetString("Level_6_Unlocked","true");
			
		}
	}
	
}
