using UnityEngine;

public class Level1Gameplay : MonoBehaviour {
    public GameObject runner, runnerCam,caughtCam,canVas,buttons,canVasboost,arrowRunner;

	// Use this for initialization
	void Start ()
	{
        
	    // Both cut-scene cameras start switched off.
	    runnerCam.SetActive(false);
        caughtCam.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
