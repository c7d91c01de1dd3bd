/*
 * Closes ad banners on Awake and, on every enable, finds the object named "JoyStick" and switches
 * on its PlayerJoyStickMouse and PlayerJoyStick components.
 */
using UnityEngine;

public class JoyStickFix : MonoBehaviour {
	public GameObject joystick;
	public PlayerJoyStickMouse mouse;
	public PlayerJoyStick joys;
	void Awake(){
		GssAdSdk.MelrovikAds.destroyBanners();
	}
	// Use this for initialization
	void OnEnable () {
		// The lookup replaces any inspector assignment, and the next line throws if no active
		// object has that name.
		joystick = GameObject.Find ("JoyStick");
		mouse = joystick.GetComponent<PlayerJoyStickMouse> ();
		mouse.enabled = true;
		joys = joystick.GetComponent<PlayerJoyStick> ();
		joys.enabled = true;
		if (Application.platform == RuntimePlatform.Android){
		}else if (Application.platform == RuntimePlatform.WindowsEditor){
		}
	}

	// Update is called once per frame
	void Update () {
	}
}
