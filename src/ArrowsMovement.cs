using UnityEngine;

public class ArrowsMovement : MonoBehaviour {

	public Transform planeTarget;

	// Use this for initialization
	void Start () {
		  
	}
	
	// Update is called once per frame
	void Update () {
		// Turns the arrow's local forward (Z) axis toward the target every frame.
		transform.LookAt (planeTarget);
	}
}
