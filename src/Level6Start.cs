/*
 * Plays a 30-second intro with walking pedestrians, an idle suspect and the dummy camera, with the
 * UI hidden. The delayStart coroutine then shows the objective and the main camera. ok() dismisses
 * the objective and shows all four canvas elements.
 */
using UnityEngine;
using System.Collections;

public class Level6Start : MonoBehaviour {

	public GameObject[] females;
	public GameObject[] males;
	public GameObject suspect;

	public GameObject mainCamera;
	public GameObject dummyCamera;
	public GameObject runnerCamera;

	public GameObject objective;

	public GameObject[] canvas_stuff;

	bool delayEntered;

	void Awake()
	{
		// females and males need at least 2 entries each, and canvas_stuff needs at least 4.
		for (int i = 0; i < 2; i++) {
			females [i].animation.Play ("walk");
		}
		for (int i = 0; i < 2; i++) {
			males [i].animation.Play ("walk");
		}
		suspect.animation.Play("backpack idle");

		for (int i = 0; i < 4; i++) {
			canvas_stuff [i].SetActive (false);
		}

		mainCamera.SetActive (false);
		dummyCamera.SetActive (true);
		runnerCamera.SetActive (false);

		StartCoroutine (delayStart ());

	}
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		if (!delayEntered) {
			// canvas_stuff[0] is forced off every frame until the delay ends, so nothing can show
			// it during the intro.
			canvas_stuff [0].SetActive (false);		
		}
	}

	IEnumerator delayStart()
	{
		// WaitForSeconds uses scaled time, so setting Time.timeScale to 0 stretches the 30
		// seconds.
		yield return new WaitForSeconds (30);
		delayEntered = true;
		objective.SetActive (true);
		mainCamera.SetActive (true);
		dummyCamera.SetActive (false);
		runnerCamera.SetActive (false);
	}

	public void ok()
	{
		objective.SetActive (false);
		for(int i=0;i<4;i++)
		{
			canvas_stuff[i].SetActive(true);
		}
		mainCamera.SetActive (true);
	}

	 
}
