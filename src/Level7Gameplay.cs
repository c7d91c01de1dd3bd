using UnityEngine;

public class Level7Gameplay : MonoBehaviour {
	public GameObject[] items;
	public GameObject Objective;
	public GameObject Cam;
	// Use this for initialization
	void Start () {
		// The items stay hidden until OkPressed, and the objective waits for a DoneAnim call.
		for (int i=0; i<items.Length; i++) {
			items[i].SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void DoneAnim(){
		Objective.SetActive (true);
	}
	public void OkPressed(){
		Cam.SetActive (false);
		for (int i=0; i<items.Length; i++) {
			items[i].SetActive(true);
		}
		Objective.SetActive (false);
	}
}
