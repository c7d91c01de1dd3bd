using UnityEngine;

/// <summary>
/// Scales values laid out for an 800 x 480 screen to the current screen.
/// </summary>
public class Utils
{
	public static float getX(float x)
	{
		return x * Screen.width / 800;
	}

	public static float getY(float y)
	{
		return y * Screen.height / 480;
	}
}
