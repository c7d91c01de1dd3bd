public class GameConstants
{
	// Set by LevelSelectionScript before "Loading" opens; LoadingScript loads it.
	public static string sceneToLoad;
}
