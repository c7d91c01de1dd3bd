/*
 * Plays the idle animation once this object's splineMove reaches its last waypoint, then disables
 * itself so Update stops checking.
 */
using UnityEngine;
using SWS;

public class StopOnCollide : MonoBehaviour {

	public int wpnum;
	public splineMove spline;
	public int cpoint;
	
	void Start () {

		spline = gameObject.GetComponent<splineMove>();
		wpnum = spline.pathContainer.waypoints.Length;
				
	}

	void Update () {
		cpoint = spline.currentPoint + 1;

		if(wpnum == cpoint){
			gameObject.animation.Play("idle");
			enabled = false;
		}
		
	}

	void OnCollisionEnter(Collision col){
	}
}
