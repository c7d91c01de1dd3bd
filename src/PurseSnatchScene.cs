/*
 * Stages a purse-snatch scene. On start it hides the items and begins a restarting coroutine that
 * cuts between the thief and victim cameras every two seconds. When an object named Thug enters
 * the trigger, the thief runs, the bag moves from victim to thief, and the objective appears two
 * seconds later. OkPressesd then reveals the items and hides the objective.
 */
using UnityEngine;
using System.Collections;

public class PurseSnatchScene : MonoBehaviour {

	public GameObject ThiefCam;
	public GameObject VictimCam; 
	public GameObject VictimBag;
	public GameObject ThiefBag;
	public GameObject Thief;
	public GameObject Victim;
	bool snatched;
	public GameObject objective;
	public GameObject buttons;
	public GameObject canvas;
	public GameObject camera;
	public GameObject[]items;

	// Use this for initialization
	void Start () {
		for (int i =0; i<items.Length;i++){
			items[i].SetActive(false);
		}
		StartCoroutine ("dropDown");
	}

	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator dropDown(){
		ThiefCam.SetActive (true);
		VictimCam.SetActive (false);
		yield return new WaitForSeconds(2.0f);
		ThiefCam.SetActive (false);
		VictimCam.SetActive (true);
		// snatched is only checked once per pass, after the first two-second wait.
		if (snatched) {
						StopCoroutine ("dropDown");
						VictimCam.SetActive (false);
						ThiefCam.SetActive (false);
			camera.SetActive(true);

				}
						yield return new WaitForSeconds (2.0f);
						ThiefCam.SetActive (true);
						VictimCam.SetActive (false);
						yield return new WaitForSeconds (2.0f);
						ThiefCam.SetActive (false);
						VictimCam.SetActive (true);
						yield return new WaitForSeconds (2.0f);
						ThiefCam.SetActive (true);
						VictimCam.SetActive (false);
						yield return new WaitForSeconds (2.0f);
						ThiefCam.SetActive (false);
						VictimCam.SetActive (true);
						// Each pass waits five times for two seconds, so one full camera cycle
						// lasts ten seconds before it restarts by name.
						StartCoroutine ("dropDown");
	}

	void OnTriggerEnter(Collider col) {

		if(col.gameObject.name == "Thug"){
			Debug.Log("Triggered");
		  Thief.GetComponent<Animation>().Play("run");
			snatched = true;
			VictimBag.SetActive(false);
			ThiefBag.SetActive(true);
			// The objective is shown two seconds after the snatch through done.
			StartCoroutine("done");
		}

	}

	IEnumerator done(){
		yield return new WaitForSeconds(2);
		objective.SetActive (true);
	}

	public void OkPressesd(){
		for (int i =0; i<items.Length;i++){
			items[i].SetActive(true);
	}
		objective.SetActive (false);
	}

}
