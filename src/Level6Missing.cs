/*
 * Hides the items at start and shows the objective after 2 s; OkPressed turns off Cam, closes the
 * objective and restores the items.
 */
using UnityEngine;
using System.Collections;

public class Level6Missing : MonoBehaviour {
	public GameObject[] items;
	public GameObject Objective;
	public GameObject Cam;

	// Use this for initialization
	void Start () {
		StartCoroutine ("DoneAnim");
		for (int i=0; i<items.Length; i++) {
			items[i].SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	IEnumerator DoneAnim(){
		yield return new WaitForSeconds(2);
		Objective.SetActive (true);
	}
	public void OkPressed(){
		Cam.SetActive (false);
		Objective.SetActive (false);
		for (int i=0; i<items.Length; i++) {
			items[i].SetActive(true);
		}
	}
}
