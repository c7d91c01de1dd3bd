/*
 * Moves CubeTrans1 endlessly along its HOPath and plays the Tarsus animation on Player every
 * frame.
 */
using Holoville.HOTween;
using Holoville.HOTween.Curves;
using UnityEngine;
    
public class HOPathDemoBrain : MonoBehaviour {
    public Transform CubeTrans1;
    private bool isMoving;
	public Transform Player;


	void Start ()
	{
		HOTween.Init( true , true, true );
		isMoving = true;
		// Each lap takes 20 seconds, Loops(-1) repeats it forever, and Restart jumps back to the
		// path start.
		HOTween.To( CubeTrans1, 20, new TweenParms().Prop("position", CubeTrans1.GetComponent<Holoville.HOTween.Path.HOPath>().MakePlugVector3Path().OrientToPath()).Loops(-1, LoopType.Restart).Ease(EaseType.Linear) );

	}

    void Update()
    {
		if (isMoving) {
			Player.animation.Play ("Tarsus");
	
		}
    }

}
