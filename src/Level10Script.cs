/*
 * Keeps the suspect's spline motion off until the player first enters this trigger. It then sets
 * the animator's "run" flag, starts the spline and shows a separate camera with the items hidden,
 * and done restores the items and the main camera 1.5 s later.
 */
using UnityEngine;
using System.Collections;

public class Level10Script : MonoBehaviour {
	public Animator sus;
	public GameObject cam;
	public GameObject mainCam;
	public GameObject[] items;
	bool once = true;
	// Use this for initialization
	void Start () {
		sus.GetComponent<SWS.splineMove>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter(Collider col){
		// Checking the root's tag lets any child collider of the player fire this.
		if (col.transform.root.tag == "Player" && once){
			once = false;
			mainCam.SetActive (false);
			cam.SetActive (true);
			sus.SetBool ("run", true);
			sus.GetComponent<SWS.splineMove>().enabled = true;
			for(int i=0;i<items.Length;i++){
				items[i].SetActive(false);
			}
			StartCoroutine ("done");
		}
	}
	IEnumerator done(){
		yield return new WaitForSeconds(1.5f);
		for(int i=0;i<items.Length;i++){
			items[i].SetActive(true);
		}
		cam.SetActive (false);
		mainCam.SetActive (true);
	}
}
