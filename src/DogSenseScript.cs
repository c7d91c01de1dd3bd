using UnityEngine;

public class DogSenseScript : MonoBehaviour
{
    public GameObject spotlight1,spotlight2, directionalLight;
    private int pressCount=0;
    
	// Use this for initialization
	void Start ()
    {
	    spotlight1.SetActive(false);
	    spotlight2.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Toggles on alternate presses. The first press takes pressCount from 0 to 1, switches to the
    /// spotlights and bumps pressCount to 2. The next press makes it 3, restores the directional
    /// light and resets pressCount to 0.
    /// </summary>
    public void dogSensePressed()
    {
        pressCount++;
        if (pressCount==1)
        {
            spotlight1.SetActive(true);
            spotlight2.SetActive(true);
            directionalLight.SetActive(false);
            pressCount++;
        }
	    if(pressCount==3)
	    {
	        spotlight1.SetActive(false);
            spotlight2.SetActive(false);
            directionalLight.SetActive(true);
	        pressCount = 0;
	    }
	}
}
