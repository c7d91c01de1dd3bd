/*
 * Runs a level's opening cutscene and then hands control to the player. Awake hides the player,
 * police, siren and the control, pause and boost UI, shows the dummy camera and puts bystanders
 * and the suspect in idle poses. doneAnimatingHalf starts the bystanders and the suspect running
 * along their splines. doneAnimatingFull switches to the main camera, brings back the UI, police
 * and player, and sets doneAni. spwanPoliceSound turns the siren on.
 */
using UnityEngine;
using SWS;

public class Level4Start : MonoBehaviour
{

	public GameObject dummyCam;
	public GameObject mainCam;
	public GameObject buttons;
	public GameObject pause;
	public GameObject boost;
	public GameObject player;
	public GameObject policeSiren;
	public GameObject mainSuspect;
	public GameObject [] others;
	public GameObject [] policeMen;

	bool doneAni;

	void Awake()
	{
		policeSiren.SetActive (false);
		// The loops index fixed counts, so others needs at least 3 entries and policeMen at least
		// 8.
		for(int i=0;i<3;i++)
		{
			others [i].animation.Play ("idle");
		}
		for (int i=0; i<8; i++) {
			policeMen [i].SetActive (false);
		}
		player.SetActive (false);
		mainSuspect.animation.Play ("backpack idle");
		dummyCam.SetActive(true);
		mainCam.SetActive (false);
		// The value set in the inspector is replaced by the scene object named "Controls".
		buttons = GameObject.Find ("Controls");
		buttons.SetActive (false);
		pause.SetActive (false);
		boost.SetActive (false);

	}
	// Use this for initialization
	void Start () {
		dummyCam.SetActive(true);
		mainCam.SetActive (false);
		buttons.SetActive (false);
		pause.SetActive (false);
		boost.SetActive (false);
	}

	// Update is called once per frame
	void Update () {
		if (!doneAni) {
			// Until doneAnimatingFull sets doneAni, the controls are hidden again every frame, so
			// anything that enables them early is undone on the next frame.
			buttons.SetActive (false);		
		}
	}

	void doneAnimatingFull()
	{
		dummyCam.SetActive(false);
		mainCam.SetActive (true);
		buttons.SetActive (true);
		pause.SetActive(true);
		boost.SetActive (true);
		for(int i=0;i<3;i++)
		{
			others [i].animation.Play ("idle");
		}
		for (int i=0; i<8; i++) {
			policeMen [i].SetActive (true);
		}
		player.SetActive (true);
		doneAni = true;
	}

	void doneAnimatingHalf()
	{
		Debug.Log ("Entered in Animating");
		for (int i = 0; i < 3; i++) {
			others[i].GetComponent<splineMove>().enabled=true;
			others [i].animation.Play ("run");
		}
		mainSuspect.GetComponent<splineMove> ().enabled = true;
		mainSuspect.animation.Play ("backpack run");
	}
	public void spwanPoliceSound()
	{
		policeSiren.SetActive (true);
	}
}
