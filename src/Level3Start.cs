/*
 * Opens level 3 on a dummy camera with pause, boost and controls hidden. Entering this trigger
 * turns on the bark object and sets policeWatching. The next Update sends the suspect along path
 * at speed 13.5 with the backpack run clip, and a coroutine restores the main camera and UI 5 s
 * later.
 */
using System.Collections;
using UnityEngine;


public class Level3Start : MonoBehaviour
{
    public GameObject pauseObject, boostObject, buttonsObject, dummyCam, MainCam,suspect,policeBark;
    public bool policeWatching=false;
    private int counter = 0;
    public SWS.PathManager path;

	// Use this for initialization
	void Start ()
	{
	    pauseObject.SetActive(false);
	    boostObject.SetActive(false);
	    // Find sees only active objects, so the lookup must come before the object is hidden.
	    buttonsObject = GameObject.Find("Buttons");
        buttonsObject.SetActive(false);
	    dummyCam.SetActive(true);
	    MainCam.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{
	    if (policeWatching)
	    {
	        suspect.GetComponent<SWS.splineMove>().currentPoint = 0;
            suspect.GetComponent<SWS.splineMove>().SetPath(path);
	        suspect.GetComponent<SWS.splineMove>().speed = 13.5f;
            suspect.animation.Play("backpack run"); 
	        policeWatching = false;
	        // counter 2 marks a pending camera change. Raising it to 3 once the coroutine starts
	        // means it starts once per trigger entry.
	        counter = 2;
	    }
        if(counter == 2)
        {
            StartCoroutine(changeCam());
            counter++;
        }
	}

    /// <summary>
    /// Any collider entering counts, not only the player.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        policeBark.SetActive(true);
        policeWatching = true;
    }
    IEnumerator changeCam()
    {
        yield return new WaitForSeconds(5f);
        dummyCam.SetActive(false);
        MainCam.SetActive(true);
        pauseObject.SetActive(true);
        boostObject.SetActive(true);
        buttonsObject.SetActive(true);
    }
}
