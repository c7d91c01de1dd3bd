/*
 * Pauses and resumes gameplay. pauseMenuCall makes the player's rigidbody kinematic, swaps the
 * gameplay UI for the pause menu and sets timeScale to 0, and resume reverses each step. restart,
 * home and next set timeScale back to 1 before loading, so the next scene does not start frozen.
 * The player, joystick and "Dog sense" objects are found by name in Awake and must exist in the
 * scene.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
    public GameObject pauseMenu;
    GameObject playerObject;
    public GameObject pauseButton;
    public GameObject booster;
    GameObject playerJoystick;
    GameObject dogSense;
    void Awake()
    {
      playerObject  = GameObject.Find("GermanShepherd");
      playerJoystick = GameObject.Find("Buttons");
      dogSense = GameObject.Find("Dog sense");
    }
    void Update()
    {
        
        
        // GetKey is true on every frame the key is held, so pauseMenuCall runs again on each of
        // those frames.
        if(Input.GetKey(KeyCode.Escape))
        {
            pauseMenuCall();
        }
        
    }
    public void pauseMenuCall()
    {
        playerObject.rigidbody.isKinematic = true;
        pauseMenu.SetActive(true);
        pauseButton.SetActive(false);
        playerJoystick.SetActive(false);
        booster.SetActive(false);
        // The "Dog sense" object is toggled only in the scene named "level 6".
        if (Application.loadedLevelName == "level 6")
        {
            dogSense.SetActive(false);
        }
        
        Time.timeScale = 0;
    }
    
    public void resume()
    {
        playerObject.rigidbody.isKinematic = false;
        pauseMenu.SetActive(false);
        pauseButton.SetActive(true);
        playerJoystick.SetActive(true);
        booster.SetActive(true);
        if (Application.loadedLevelName == "level 6")
        {
            dogSense.SetActive(true);
        }
        Time.timeScale = 1;
    }
    
    public void restart()
    {
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
    }
    
    public void home()
    {
        Time.timeScale = 1;
        Application.LoadLevel("MainMenu");
    }
    
    public void next()
    {
        Time.timeScale = 1;
        // "Selected Level" defaults to 1, so the first call stores 2. From "Level10" the game goes
        // to MainMenu, and from any other scene it loads the next build index.
        int selectedLevel = PlayerPrefs.GetInt("Selected Level", 1);
        PlayerPrefs.SetInt("Selected Level", selectedLevel + 1);
        if (Application.loadedLevelName == "Level10")
        {
            Application.LoadLevel("MainMenu");
        }
        else
        {
            Application.LoadLevel(Application.loadedLevel + 1);
        }
    }
}
