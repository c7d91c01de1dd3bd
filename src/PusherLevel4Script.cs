/*
 * Alternates the thief and victim cameras in a restarting coroutine while the items stay hidden.
 * When an object named Hitter enters this object's trigger, the cycle stops, the Fall animation
 * plays, finalCam takes over, and the objective appears two seconds later. pressedOk deactivates
 * this object, keeps finalCam on, reveals the items and hides the objective.
 */
using UnityEngine;
using System.Collections;

public class PusherLevel4Script : MonoBehaviour {
	public GameObject[]items;
	public GameObject ThiefCam;
	public GameObject VictimCam;
	public GameObject finalCam;
	public GameObject objective;
	bool snatched;
	bool once= true;
	// Use this for initialization
	void Start () {
		StartCoroutine ("dropDown");
	for (int i =0; i<items.Length;i++){
			items[i].SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col) {
		Debug.Log ("triggered");
		// once is cleared by the first object to enter the trigger, whatever its name. A Hitter
		// that arrives after any other object has touched the trigger is therefore ignored.
		if (once) {
						if (col.gameObject.name == "Hitter") {
								// Stopping dropDown by name halts the camera cycle so it cannot
								// switch the thief or victim camera back on.
								StopCoroutine ("dropDown");
								gameObject.GetComponent<Animation>().Play ("Fall");
								ThiefCam.SetActive (false);
								VictimCam.SetActive (false);
								finalCam.SetActive (true);
				StartCoroutine("dropDown1");
								
						}
						once = false;
				}

	}


	IEnumerator dropDown1(){
		yield return new WaitForSeconds (2f);
		objective.SetActive (true);

	}

	public void pressedOk(){
		this.gameObject.SetActive (false);
		VictimCam.SetActive (false);
		ThiefCam.SetActive (false);
		finalCam.SetActive (true);
		for (int i =0; i<items.Length;i++){
			items[i].SetActive(true);
		}
		objective.SetActive (false);
	}
	IEnumerator dropDown(){
		ThiefCam.SetActive (true);
		VictimCam.SetActive (false);
		yield return new WaitForSeconds(2.0f);
		ThiefCam.SetActive (false);
		VictimCam.SetActive (true);
		if (snatched) {
			StopCoroutine ("dropDown");
			VictimCam.SetActive (false);
			ThiefCam.SetActive (false);
			finalCam.SetActive(true);
			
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
		StartCoroutine ("dropDown");
	}

}
