/*
 * Ends a chase when the player touches this trigger. It hides the controls and HUD, plays the
 * dog's claw and the suspect's fall, and switches to the caught camera. Then it shows the
 * completion canvas and records a level unlock in PlayerPrefs. The dog is found by name in Start,
 * so the trigger relies on Start having run.
 */
using System.Collections;
using UnityEngine;

public class CatchTheBadGuy : MonoBehaviour {
    public GameObject player,controls,canVas,canVasComplete,canVasboost,suspect,caughtCam,mainCam,dogHowl;

    void Awake()
    {
    }
	// Use this for initialization
	void Start () 
    {
        caughtCam.SetActive(false);
        canVasComplete.SetActive(false);
       player = GameObject.Find("GermanShepherd");

	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OnTriggerEnter(Collider col)
    {
        // Checking the root's tag lets a collider on any child of the player count.
        if(col.transform.root.tag=="Player" )
        {
            controls.SetActive(false);
            canVas.SetActive(false);
            canVasboost.SetActive(false);
            player.animation.Play("Claw");
            StartCoroutine(dropDown());
        }
    }
    IEnumerator dropDown()
    {
            // The trip clip and the spline mover below are both optional, so suspects without them
            // still finish the sequence.
            if (suspect.animation.GetClip("trip") != null)
            {
                suspect.animation.Play("trip");
            }
        caughtCam.SetActive(true);
        mainCam.SetActive(false);
        yield return new WaitForSeconds(0.35f);
        if (suspect.GetComponent<SWS.splineMove>() != null)
        {
            suspect.GetComponent<SWS.splineMove>().Stop();
        }
        suspect.animation.Play("stay down");
        // After the 0.35 s trip, the dog is moved onto the suspect's position so the howl plays
        // over the downed suspect.
        player.transform.position = new Vector3(suspect.transform.position.x, suspect.transform.position.y, suspect.transform.position.z);
        player.animation.Play("Howl");
        dogHowl.SetActive(true);
        // Waits the howl clip's length plus 1 s before showing completion.
        yield return new WaitForSeconds(player.animation["Howl"].length + 1f);
        canVasboost.SetActive(false);
        canVasComplete.SetActive(true);
        // Only the two named scenes store an unlock flag, and it is stored as the string "true".
        if (Application.loadedLevelName == "level 1")
        {
            PlayerPrefs.SetString("Level_2_Unlocked", "true");
        }
        if (Application.loadedLevelName == "level 5")
        {
            PlayerPrefs.SetString("Level_6_Unlocked", "true");
        }
    }
}
