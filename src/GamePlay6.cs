/*
 * Plays a one-time cutscene when the player first enters this trigger: the suspect starts running
 * along its spline while a runner camera replaces the main camera and HUD, and InitailDelay brings
 * back the main view 2.2 seconds later.
 */
using UnityEngine;
using System.Collections;
using SWS;
public class GamePlay6 : MonoBehaviour
{
	bool once = true;
	public GameObject runnerCamera,mainCamera;
	public GameObject suspect;
	public GameObject[] canvas_stuff;
	// Use this for initialization
	void Start(){
	}
	// Update is called once per frame
	void Update(){
	}
	void OnTriggerEnter(Collider col){
		if (col.transform.tag == "Player" && once){
			once = false;
			runnerCamera.SetActive(true);
			// Only the first four entries are toggled, so canvas_stuff must hold at least four
			// objects.
			for(int i=0;i<4;i++){
				canvas_stuff[i].SetActive(false);
			}
			mainCamera.SetActive(false);
			suspect.animation.Play("backpack run");
			suspect.GetComponent<splineMove>().enabled = true;
			StartCoroutine(InitailDelay());
		}
	}
	IEnumerator InitailDelay(){
		yield return new WaitForSeconds(2.2f);
		runnerCamera.SetActive(false);
		for(int i=0;i<4;i++){
			canvas_stuff[i].SetActive(true);
		}
		mainCamera.SetActive(true);
	}
}
