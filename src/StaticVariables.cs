public class StaticVariables
{
	public static bool game_Pause;
	// True while a joystick is held.
	public static bool isTouchPressed;
}
