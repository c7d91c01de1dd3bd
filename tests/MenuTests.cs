/*
 * Exercises the main menu, level selection, loading, objective, level-complete, ad and pause
 * scripts. Each test builds one script on a bare object through the Host helpers, registers the
 * scenes it may load and advances frames with Engine.Step. It then checks PlayerPrefs, object
 * activity, the loaded level name and a text log of ad, store, analytics and URL calls. Start-up
 * effects are asserted only after the first Step, so PlayerPrefs are seeded before it. The
 * expected interstitial placements fit a counter taken modulo four: 5 gives GamePlay1, 6 gives
 * GamePlay2, 3 gives GamePlay3 and 0 gives plain GamePlay.
 */
using GssAdSdk;
using GSSAndroidInApp;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Host
{
    [Fact]
    public void M1_MainMenuAsksForAnAdAndShowsTheRateDialogOnTheThirdVisit()
    {
        // With ChartBoastPart at 1 the menu asks for an interstitial and resets the flag to 0.
        // MM_Ad_Call is unset and reads as 0, so the MainMenu placement is used and the counter
        // becomes 1.
        PlayerPrefs.SetInt("ChartBoastPart", 1);
        // The start-up step bumps 3 to 4, and this visit is expected to bring up the rate dialog.
        PlayerPrefs.SetInt("ShowRateDialog", 3);
        var menu = Make<MainMenuScript>("MM");
        // The dialog is hidden first, so the later On check proves the menu itself turned it on.
        menu.rateUsDialog.SetActive(false);
        Scenes("MainMenu", "LevelSelectionScroll");
        Engine.Step();
        Assert.Contains("ads: init null", log);
        Assert.Contains("ads: interstitial MainMenu", log);
        Assert.Equal(1, PlayerPrefs.GetInt("MM_Ad_Call"));
        Assert.Equal(0, PlayerPrefs.GetInt("ChartBoastPart"));
        Assert.Equal(4, PlayerPrefs.GetInt("ShowRateDialog"));
        On(menu.rateUsDialog);
        menu.StartButtonClick();
        Engine.Step();
        // The click plus one frame must leave the same menu object findable under its name.
        Assert.Same(menu.gameObject, GameObject.Find("MM"));
    }

    [Fact]
    public void M1_SecondReturnTakesTheOtherPlacementAndARatedPlayerSeesNoDialog()
    {
        PlayerPrefs.SetInt("ChartBoastPart", 1);
        // MM_Ad_Call at 1 selects the alternate MainMenu1 placement and is reset to 0, so visits
        // alternate between the two placements.
        PlayerPrefs.SetInt("MM_Ad_Call", 1);
        PlayerPrefs.SetInt("ShowRateDialog", 6);
        // rateus 1 means the player already rated, which keeps the dialog hidden even with
        // ShowRateDialog at 6.
        PlayerPrefs.SetInt("rateus", 1);
        var menu = Make<MainMenuScript>("MM");
        menu.rateUsDialog.SetActive(false);
        Engine.Step();
        Assert.Contains("ads: interstitial MainMenu1", log);
        Assert.Equal(0, PlayerPrefs.GetInt("MM_Ad_Call"));
        Off(menu.rateUsDialog);
    }

    [Fact]
    public void M2_MainMenuButtons()
    {
        var menu = Make<MainMenuScript>("MM");
        Scenes("MainMenu", "LevelSelectionScroll", "BusSelectionScene");
        Engine.Step();
        menu.BusButton_OnClickListener();
        Engine.Step();
        Assert.Equal("BusSelectionScene", Application.loadedLevelName);
        Application.platform = RuntimePlatform.Android;
        menu.LikeItButton_OnClickListener();
        Assert.Equal(1, PlayerPrefs.GetInt("rateus"));
        Assert.Contains("OpenURL market://details?id=" + AdNetworkID_Android.PACKAGE_NAME, log);
        Assert.Contains("analytics: Like It Button Click", log);
        menu.MoreButton_OnClickListener();
        Assert.Contains("OpenURL " + AdNetworkID_Android.MORE_APPS_URL, log);
        // On the main menu, Escape is expected to request the exit ad for the MainMenu placement.
        Press(KeyCode.Escape);
        Assert.Contains("ads: exit ad MainMenu", log);
        // Adds 5 selects GamePlay1 and is advanced to 6.
        PlayerPrefs.SetInt("Adds", 5);
        menu.Adstest();
        Assert.Contains("ads: banner MainMenu", log);
        Assert.Contains("ads: interstitial GamePlay1", log);
        Assert.Equal("Admob", menu.adtext.text);
        Assert.Equal(6, PlayerPrefs.GetInt("Adds"));
        // The lifecycle messages are sent directly, as the engine would send them, and must be
        // passed on to the ad SDK.
        menu.gameObject.SendMessage("OnApplicationPause", true);
        menu.gameObject.SendMessage("OnApplicationQuit");
        Assert.Contains("ads: application pause True", log);
        Assert.Contains("ads: application quit", log);
    }

    [Fact]
    public void M3_RemoveAdsStaysUnpaidUntilTheStoreAnswersPaidThenTheButtonStaysHidden()
    {
        var menu = Make<MainMenuScript>("MM");
        Engine.Step();
        // With no purchase recorded the store answers unpaid, so RMAds stays 0 and the button
        // stays visible.
        menu.RemoveAdsButton();
        Assert.Contains("store: purchase com.example.game.removeads, unpaid", log);
        On(menu.removeAdsButton);
        Assert.Equal(0, PlayerPrefs.GetInt("RMAds"));
        // Once the product is marked bought, the next request sets RMAds to 1 and hides the
        // button, and later interstitials are skipped.
        AndroidInAppPurchases.MarkBought(AdNetworkID_Android.PACKAGE_NAME + ".removeads");
        menu.RemoveAdsButton();
        Assert.Equal(1, PlayerPrefs.GetInt("RMAds"));
        Off(menu.removeAdsButton);
        menu.Adstest();
        Assert.Contains("ads: interstitial GamePlay not shown, ads removed", log);
        MainMenuScript again = null;
        // A fresh menu built in the MainMenu scene reads the stored RMAds flag, so the button
        // stays hidden there too.
        InScene("MainMenu", () => again = Make<MainMenuScript>("MM"));
        Off(again.removeAdsButton);
    }

    [Fact]
    public void M4_SixLevelSelectionLocksAndLoads()
    {
        // Unlock flags are stored as the string "true". Level 2 has none, so it starts locked.
        PlayerPrefs.SetString("Level_4_Unlocked", "true");
        var selection = Make<LevelSelection>();
        Scenes("main_menu", "level 4");
        Engine.Step();
        Assert.Equal(1, PlayerPrefs.GetInt("ChartBoastPart"));
        On(selection.level2locked);
        Off(selection.level4locked);
        // The second Step shows that the lock icons are checked again after start, not only once.
        PlayerPrefs.SetString("Level_2_Unlocked", "true");
        Engine.Step();
        Off(selection.level2locked);
        Press(KeyCode.Escape);
        Assert.Equal("main_menu", Application.loadedLevelName);
        selection.level4();
        Engine.Step();
        Assert.Equal("level 4", Application.loadedLevelName);
    }

    [Fact]
    public void M5_TenLevelSelectionOpensUnlockedLevelsOnly()
    {
        // With 3 unlocked, Level1 to Level3 lose their lock child and Level4 keeps it. Child index
        // 2 is Level3 and index 3 is Level4.
        PlayerPrefs.SetInt("Levels Unlocked", 3);
        var levels = Obj("Levels");
        for (int i = 0; i < 10; i++)
        {
            var level = Obj("Level" + (i + 1));
            level.transform.parent = levels.transform;
            Obj("lock").transform.parent = level.transform;
        }
        // The tagged Music object is expected to be destroyed once an unlocked level is chosen.
        Obj("Music").tag = "Music";
        var selection = Make<LevelSelectionScript>();
        selection.gameObject.AddComponent<AudioSource>();
        Scenes("Loading", "MainMenu");
        Engine.Step();
        Assert.False(levels.transform.GetChild(2).GetChild(0).gameObject.activeSelf);
        Assert.True(levels.transform.GetChild(3).GetChild(0).gameObject.activeSelf);
        // Level 4 is locked, so the click only plays the sound and no scene loads, which leaves
        // the level name empty.
        selection.LevelButtonClick(4);
        Engine.Step();
        Assert.True(selection.audio.isPlaying);
        Assert.Equal("", Application.loadedLevelName);
        selection.gameObject.SendMessage("OnApplicationQuit");
        Assert.Contains("ads: application quit", log);
        // Choosing level 3 stores the scene name for the loading script, the level number and a
        // passenger count of 4, then goes to the Loading scene.
        selection.LevelButtonClick(3);
        Assert.Null(GameObject.FindGameObjectWithTag("Music"));
        Assert.Equal("Level3", GameConstants.sceneToLoad);
        Assert.Equal(3, PlayerPrefs.GetInt("Selected Level"));
        Assert.Equal(4, PlayerPrefs.GetInt("Passengers Count"));
        Engine.Step();
        Assert.Equal("Loading", Application.loadedLevelName);
        selection.BackButtonClick();
        Engine.Step();
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void M6_LoadingLoadsTheChosenScene()
    {
        GameConstants.sceneToLoad = "Level2";
        Make<LoadingScript>();
        // Level1 is registered too, so reaching Level2 shows the load follows sceneToLoad.
        Scenes("Level1", "Level2");
        Engine.Step();
        Assert.Equal("Level2", Application.loadedLevelName);
    }

    [Fact]
    public void M7_ObjectiveShowsTheSelectedLevelsText()
    {
        PlayerPrefs.SetInt("Selected Level", 6);
        var objective = Make<LevelObjectiveScript>();
        Engine.Step();
        Assert.Equal("It's a Hit and Run, Catch the suspect", objective.text.text);
        PlayerPrefs.SetInt("Selected Level", 3);
        // The object is toggled without a Step, so the text must be refreshed on enable and not
        // only on first start.
        objective.gameObject.SetActive(false);
        objective.gameObject.SetActive(true);
        Assert.Equal("Catch the Shooter", objective.text.text);
    }

    [Fact]
    public void M8_LevelCompleteSilencesAsksForAnAdAndUnlocks()
    {
        var sound = Obj("Gameplay sound");
        // Adds 6 gives GamePlay2 and becomes 7. Completing level 4 while 4 are unlocked raises the
        // count to 5.
        PlayerPrefs.SetInt("Adds", 6);
        PlayerPrefs.SetInt("Selected Level", 4);
        PlayerPrefs.SetInt("Levels Unlocked", 4);
        Make<ObjectiveComp>();
        Engine.Step();
        Off(sound);
        Assert.Contains("ads: interstitial GamePlay2", log);
        Assert.Equal(7, PlayerPrefs.GetInt("Adds"));
        Assert.Equal(5, PlayerPrefs.GetInt("Levels Unlocked"));
        // Finishing the last level or an earlier one must not raise Levels Unlocked past 5. Each
        // round builds a fresh sound object and completion script.
        foreach (var replayed in new[] { 10, 1 })
        {
            PlayerPrefs.SetInt("Selected Level", replayed);
            Obj("Gameplay sound");
            Make<ObjectiveComp>();
            Engine.Step();
            Assert.Equal(5, PlayerPrefs.GetInt("Levels Unlocked"));
        }
    }

    [Fact]
    public void M9_SceneInterstitialCyclesFourPlacements()
    {
        // Ads 3 selects GamePlay3 and becomes 4. The script also sets ChartBoastPart to 1 and
        // removes banners.
        PlayerPrefs.SetInt("Ads", 3);
        Make<AdScript>();
        Engine.Step();
        Assert.Equal(1, PlayerPrefs.GetInt("ChartBoastPart"));
        Assert.Contains("ads: destroy banners", log);
        Assert.Contains("ads: interstitial GamePlay3", log);
        Assert.Equal(4, PlayerPrefs.GetInt("Ads"));
    }

    [Fact]
    public void M10_PauseAndResumeInLevel6ThenNext()
    {
        PauseMenu pause = null;
        GameObject dog = null, buttons = null, sense = null;
        // The pause menu is built inside level 6, so next() has a current level to move on from.
        InScene("level 6", () =>
        {
            dog = Dog();
            buttons = Obj("Buttons");
            sense = Obj("Dog sense");
            pause = Make<PauseMenu>();
            pause.pauseMenu.SetActive(false);
        });
        Scenes("level 7");
        // Holding Escape over a short run must pause the game: time stops, the dog turns kinematic
        // and the gameplay controls are hidden.
        Input.SetKey(KeyCode.Escape, true);
        Engine.Run(0.1f);
        Assert.Equal(0, Time.timeScale);
        Assert.True(dog.rigidbody.isKinematic);
        On(pause.pauseMenu);
        Off(pause.pauseButton, buttons, pause.booster, sense);
        Input.SetKey(KeyCode.Escape, false);
        // resume() is expected to undo every change the pause made.
        pause.resume();
        Assert.Equal(1, Time.timeScale);
        Off(pause.pauseMenu);
        Assert.False(dog.rigidbody.isKinematic);
        On(pause.pauseButton, buttons, pause.booster, sense);
        pause.next();
        Engine.Step();
        Assert.Equal("level 7", Application.loadedLevelName);
        Assert.Equal(2, PlayerPrefs.GetInt("Selected Level"));
    }

    [Fact]
    public void M10_RestartHomeAndTheLastLevelsNext()
    {
        var pause = Make<PauseMenu>();
        int builds = 0;
        Scenes("MainMenu", "Level9");
        // The counter records each build of Level10. A count of 2 after restart proves the scene
        // was loaded again.
        Engine.AddScene("Level10", () => builds++);
        Application.LoadLevel("Level10");
        Engine.Step();
        // Time is frozen first, so the test can check that restart restores a timeScale of 1.
        Time.timeScale = 0;
        pause.restart();
        Engine.Step();
        Assert.Equal(2, builds);
        Assert.Equal(1, Time.timeScale);
        // From Level10, next() is expected to fall back to MainMenu.
        pause.next();
        Engine.Step();
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Application.LoadLevel("Level9");
        Engine.Step();
        pause.home();
        Engine.Step();
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }
}
