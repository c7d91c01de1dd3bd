using UnityEngine;

public class DogSenseScript : MonoBehaviour
{
    public GameObject spotlight1,spotlight2, directionalLight;
    private int cl=0;
    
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
    /// Toggles on alternate presses. The first press takes cl from 0 to 1, switches to the
    /// spotlights and bumps cl to 2. The next press makes it 3, restores the directional light and
    /// resets cl to 0.
    /// </summary>
    public void dogSensePressed()
    {
        cl++;
        if (cl==1)
        {
            spotlight1.SetActive(true);
            spotlight2.SetActive(true);
            directionalLight.SetActive(false);
            cl++;
        }
	    if(cl==3)
	    {
	        spotlight1.SetActive(false);
            spotlight2.SetActive(false);
            directionalLight.SetActive(true);
	        cl = 0;
	    }
	}
}
