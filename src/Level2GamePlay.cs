/*
 * When the player enters this trigger, it activates the suspect and silences the police sound. It
 * then shows a 3-second cut on the runner camera with the HUD and buttons hidden, and afterwards
 * restores the main camera and controls.
 */
using System.Collections;
using UnityEngine;

public class Level2GamePlay : MonoBehaviour
{
    public GameObject suspect, runnerCam, mainCam, canVas, buTTons,policeSound;
	// Use this for initialization
	void Start ()
	{
	    suspect.animation.Play("female idle");
	    if (suspect.activeSelf)
	    {
	        
	    }
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.transform.root.tag == "Player")
        {
            suspect.SetActive(true);
            policeSound.SetActive(false);
            StartCoroutine(RunnerCam());
            // Disabling the SphereCollider keeps later entries from restarting the cut.
            gameObject.GetComponent<SphereCollider>().enabled = false;
        }
    }

    IEnumerator RunnerCam()
    {
        runnerCam.SetActive(true);
        canVas.SetActive(false);
        buTTons.SetActive(false);
        mainCam.SetActive(false);
        suspect.animation.Play("female run");
        yield return new WaitForSeconds(3f);
        runnerCam.SetActive(false);
        mainCam.SetActive(true);
        canVas.SetActive(true);
        buTTons.SetActive(true);
    }
}
