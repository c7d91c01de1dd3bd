/*
 * Loads the scene named in GameConstants.sceneToLoad as soon as the loading scene starts, using
 * the non-async Application.LoadLevel call.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LoadingScript : MonoBehaviour {
	
	int blockNum;

	AsyncOperation async;

	// Use this for initialization
	void Start () {
		SyncLoadLevel(GameConstants.sceneToLoad);
	}

	void OnGUI () {
	}

	public void SyncLoadLevel(string levelName)
	{
		Application.LoadLevel (levelName);
	}

	IEnumerator Load()
	{
		yield return async;
	}
	IEnumerator replaceScene(){
		yield return new WaitForSeconds (1.5f);
		print ("Replace Scene");
		Application.LoadLevel ("MainMenu");
	}

	/// <summary>
	/// Each pass pulses one child up to 1.4 scale and back to 1, then restarts itself on the next
	/// child after half the one-second time.
	/// </summary>
	IEnumerator animateLoadingBlocks (){
		float time = 1f;
		Transform child = transform.GetChild (blockNum);

		Hashtable ht = new Hashtable ();
		ht.Add ("x", 1.4);
		ht.Add ("y", 1.4);
		ht.Add ("time", time);
		ht.Add ("easetype", iTween.EaseType.easeInCubic);
		iTween.ScaleTo (child.gameObject, ht);
		iTween.ScaleTo(child.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", time, "delay", time/2,"easetype",iTween.EaseType.easeInCubic));
		// blockNum cycles 0, 1, 2, 0, so only the first three children are animated.
		if (blockNum==2) {
			blockNum = 0;
		}else{
			blockNum ++;
		}
		iTween.ScaleTo(child.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", time, "delay", time/2,"easetype",iTween.EaseType.easeInCubic));

		yield return new WaitForSeconds (time/2);
		StartCoroutine ("animateLoadingBlocks");
	}
}
