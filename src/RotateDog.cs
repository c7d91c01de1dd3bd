using UnityEngine;

public class RotateDog : MonoBehaviour {
	bool rotate;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins the first child 0.8 degrees per frame, so speed follows frame rate.
		transform.GetChild(0).Rotate(Vector3.up * 0.8f);
	}
}
