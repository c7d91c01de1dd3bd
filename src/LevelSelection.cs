/*
 * Drives the level-select screen. Start reads the string flags "Level_N_Unlocked" from PlayerPrefs
 * to show or hide the lock overlays for levels 2 to 6. The buttons load scenes by name. Start also
 * sets "ChartBoastPart" to 1, which MainMenuScript.Start reads to show one interstitial when the
 * player returns to the menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour
{

    public Image backGround;
    public Image level1unlocked;
    public Image level2unlocked;
    public Image level3unlocked;
    public Image level4unlocked;
    public Image level5unlocked;
    public Image level6unlocked;
    /// <summary>
    /// After Start this holds the highest N whose flag is "true", because levels are checked in
    /// order 2 to 6. For example, if only levels 2 and 4 are flagged, it ends at 4.
    /// </summary>
    int levelUnlock = 1;
    public GameObject level2locked;
    public GameObject level3locked;
    public GameObject level4locked;
    public GameObject level5locked;
    public GameObject level6locked;

    void Start()
    {
        PlayerPrefs.SetInt("ChartBoastPart", 1);
        // A duration of 0 makes each CrossFadeAlpha apply at once instead of fading.
        backGround.CrossFadeAlpha(0.85f, 0, false);
        level1unlocked.CrossFadeAlpha(80, 0, false);
        level2unlocked.CrossFadeAlpha(80, 0, false);
        level3unlocked.CrossFadeAlpha(80, 0, false);
        level4unlocked.CrossFadeAlpha(80, 0, false);
        level5unlocked.CrossFadeAlpha(80, 0, false);
        level6unlocked.CrossFadeAlpha(80, 0, false);

        // Only the exact string "true" unlocks a level. A key that was never set does not match,
        // so that level stays locked.
        if (PlayerPrefs.GetString("Level_2_Unlocked") == "true")
        {
            level2locked.SetActive(false);
            levelUnlock = 2;
        }
        else
        {
            level2locked.SetActive(true);
        }
        if (PlayerPrefs.GetString("Level_3_Unlocked") == "true")
        {
            level3locked.SetActive(false);
            levelUnlock = 3;
        }
        else
        {
            level3locked.SetActive(true);
        }
        if (PlayerPrefs.GetString("Level_4_Unlocked") == "true")
        {
            level4locked.SetActive(false);
            levelUnlock = 4;
        }
        else
        {
            level4locked.SetActive(true);
        }
        if (PlayerPrefs.GetString("Level_5_Unlocked") == "true")
        {
            level5locked.SetActive(false);
            levelUnlock = 5;
        }
        else
        {
            level5locked.SetActive(true);
        }
        if (PlayerPrefs.GetString("Level_6_Unlocked") == "true")
        {
            level6locked.SetActive(false);
            levelUnlock = 6;
        }
        else
        {
            level6locked.SetActive(true);
        }

    }

    void Update()
    {


        // Escape goes back to the scene named "main_menu".
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("main_menu");
        }

        // Only levels 2 and 3 are checked again each frame, so they unlock while this screen is
        // open. Levels 4 to 6 are updated only in Start.
        if (PlayerPrefs.GetString("Level_2_Unlocked") == "true")
        {
            level2locked.SetActive(false);
        }
        if (PlayerPrefs.GetString("Level_3_Unlocked") == "true")
        {
            level3locked.SetActive(false);
        }
    }

    /// <summary>
    /// Each levelN button loads the scene named "level N" with a space. The name must match the
    /// build settings exactly.
    /// </summary>
    public void level1()
    {
        Application.LoadLevel("level 1");
    }

    public void level2()
    {

        Application.LoadLevel("level 2");
    }

    public void level3()
    {
        Application.LoadLevel("level 3");
    }

    public void level4()
    {
        Application.LoadLevel("level 4");
    }

    public void level5()
    {
        Application.LoadLevel("level 5");
    }

    public void level6()
    {
        Application.LoadLevel("level 6");
    }
}
