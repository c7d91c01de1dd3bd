using UnityEngine;

public class NightControl : MonoBehaviour {
	public Material Night;
	// Use this for initialization
	void Start () {
		// RenderSettings are scene-wide, so the whole scene goes dark.
		RenderSettings.skybox = Night;
		RenderSettings.ambientLight = Color.black;
	}
}
