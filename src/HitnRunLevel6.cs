/*
 * Hides the items and cycles the three racer cameras over ten seconds, ending on RacerCam3. A
 * collision with an object named "hit" turns on the police lights and the final camera. A chain of
 * two coroutines then shows the runner after 2 s and the objective 1 s later. OkPressed restores
 * the items and hides the final camera and the objective.
 */
using UnityEngine;
using System.Collections;

public class HitnRunLevel6 : MonoBehaviour 
{
	public GameObject[] items;
	public GameObject RacerCam1,RacerCam2,RacerCam3;
	bool snatched;
	public GameObject Runner, FinalCam;
	public GameObject policeLights;
	public GameObject objective;


	// Use this for initialization
	void Start () {
		for (int i=0; i<items.Length; i++) {
			items[i].SetActive(false);
		}
		StartCoroutine ("dropDown");
	}
	
	// Update is called once per frame
	void Update () {
	}
	IEnumerator dropDown(){
		RacerCam1.SetActive (true);
		yield return new WaitForSeconds(2);
		RacerCam1.SetActive (false);
		RacerCam2.SetActive (true);
		yield return new WaitForSeconds(2);
		RacerCam3.SetActive (true);
		RacerCam2.SetActive (false);
		yield return new WaitForSeconds(2);
		RacerCam3.SetActive (false);
		RacerCam2.SetActive (true);
		yield return new WaitForSeconds(2);
		RacerCam2.SetActive (false);
		RacerCam1.SetActive (true);
		yield return new WaitForSeconds(2);
		RacerCam1.SetActive (false);
		RacerCam3.SetActive (true);
		StopCoroutine("dropDown");
	}
	void OnCollisionEnter(Collision col){
		Debug.Log ("collided");
		if (col.gameObject.name == "hit") {
			policeLights.SetActive (true);
			FinalCam.SetActive (true);
			// "dropdown" is a different coroutine from "dropDown"; no flag is checked here, so
			// every such collision starts another chain.
			StartCoroutine ("dropdown");
		}
	}
	IEnumerator dropdown(){
		yield return new WaitForSeconds (2.0f);
		Runner.SetActive (true);
		StartCoroutine ("dropdown1");
	}
	IEnumerator dropdown1(){
		yield return new WaitForSeconds (1.0f);
		objective.SetActive (true);
	}
	public void OkPressed(){
		for (int i=0; i<items.Length; i++) {
			items[i].SetActive(true);
		}
		FinalCam.SetActive (false);
		objective.SetActive (false);
	}
}
