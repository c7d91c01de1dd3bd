using UnityEngine;
using System.Collections;

public class Sniffer : MonoBehaviour {
	
	public GameObject playerObject;
	public bool snif;
	
	// Use this for initialization	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Play is reissued every frame while snif stays set.
		if (snif) {
			playerObject.animation.Play("Sniff");
		}
	}
	
	public void sniffObject () {
		snif = true;
		StartCoroutine (snifWait());
	}
	
	 IEnumerator snifWait () {
		// Clears snif after one Sniff clip length.
		yield return new WaitForSeconds (playerObject.animation["Sniff"].length);
		snif = false;
	}
}
