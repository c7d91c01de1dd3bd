// The game's start. Unity can't run here, so this host does the engine's part: it builds the
// scenes from the game's scripts, runs frames, and gives the input, contacts and animation
// events that the engine would, printing the log as it goes.
using SWS;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static GameObject Obj(string name, bool active = true, params string[] clips)
    {
        var go = new GameObject(name);
        var animation = go.AddComponent<Animation>();
        foreach (var clip in clips) animation.AddClip(new AnimationClip(), clip);
        go.SetActive(active);
        return go;
    }

    static void MainMenu()
    {
        var menu = Obj("MM").AddComponent<MainMenuScript>();
        menu.rateUsDialog = Obj("Rate us", false);
        menu.removeAdsButton = Obj("Remove ads");
        menu.adtext = Obj("Ad text").AddComponent<Text>();
    }

    static void LevelSelectionScroll()
    {
        Obj("Music").tag = "Music";
        var levels = Obj("Levels");
        for (int i = 1; i <= 10; i++)
        {
            var level = Obj("Level " + i);
            level.transform.parent = levels.transform;
            Obj("Lock").transform.parent = level.transform;
        }
        var selection = Obj("LevelSelection").AddComponent<LevelSelectionScript>();
        selection.gameObject.AddComponent<AudioSource>();
    }

    static void Loading() => Obj("Loading").AddComponent<LoadingScript>();

    static void Level1()
    {
        var dog = Obj("GermanShepherd", true, "idle", "walk", "run", "Run 2", "walk2", "Claw", "Howl");
        dog.tag = "Player";
        dog.animation.GetClip("Howl").length = 2;
        dog.AddComponent<CharacterController>();
        dog.AddComponent<Rigidbody>();
        GameObject mainCam = Obj("Main Camera"), introCam = Obj("Intro Camera"), runnerCam = Obj("Runner Camera"), caughtCam = Obj("Caught Camera");
        Obj("HudCamera").AddComponent<AudioScript>();
        GameObject canvas = Obj("Canvas"), buttons = Obj("Buttons"), boostCanvas = Obj("Boost"), sound = Obj("Gameplay sound");

        var objective = Obj("Objective");
        objective.AddComponent<LevelObjectiveScript>().text = objective.AddComponent<Text>();
        var complete = Obj("Level complete", false);
        complete.AddComponent<ObjectiveComp>();

        var suspect = Obj("Suspect", true, "trip", "stay down");
        var path = Obj("Escape path").AddComponent<PathManager>();
        path.waypoints = new[] { Obj("Waypoint 1").transform, Obj("Waypoint 2").transform };
        path.waypoints[0].position = new Vector3(0, 0, 20);
        path.waypoints[1].position = new Vector3(0, 0, 200);
        suspect.AddComponent<splineMove>().pathContainer = path;
        var trigger = Obj("Suspect trigger");
        trigger.transform.parent = suspect.transform;
        trigger.AddComponent<SphereCollider>();
        var capture = trigger.AddComponent<CatchTheBadGuy>();
        capture.controls = buttons; capture.canVas = canvas; capture.canVasComplete = complete; capture.canVasboost = boostCanvas;
        capture.suspect = suspect; capture.caughtCam = caughtCam; capture.mainCam = mainCam; capture.dogHowl = Obj("Dog howl", false);

        var level = Obj("Level");
        var intro = level.AddComponent<Level1Starting>();
        intro.canVas = canvas; intro.buttons = buttons; intro.MainCam = mainCam; intro.dummyCAm = introCam;
        intro.objectiveCanvas = objective; intro.boost = boostCanvas; intro.sound = sound;
        var gameplay = level.AddComponent<Level1Gameplay>();
        gameplay.runner = suspect; gameplay.runnerCam = runnerCam; gameplay.caughtCam = caughtCam; gameplay.canVas = canvas;
        gameplay.buttons = buttons; gameplay.canVasboost = boostCanvas; gameplay.arrowRunner = Obj("Arrow");
        level.AddComponent<AdScript>();

        var joyStick = Obj("JoyStick");
        joyStick.transform.position = new Vector3(0.1f, 0.15f, 0);
        joyStick.AddComponent<GUITexture>().pixelInset = new Rect(-64, -64, 128, 128);
        joyStick.AddComponent<PlayerJoyStick>();
        joyStick.AddComponent<PlayerJoyStickMouse>();
        Obj("JoyStick fix").AddComponent<JoyStickFix>();

        var booster = Obj("Booster");
        booster.transform.parent = boostCanvas.transform;
        booster.AddComponent<Button>();
        var boost = boostCanvas.AddComponent<BoostUp>();
        boost.boost = Obj("Boost bar").AddComponent<Image>();
        boost.booster = booster;
        boost.dogBarkSound = Obj("Dog bark", false);

        var pause = Obj("Pause").AddComponent<PauseMenu>();
        pause.pauseMenu = Obj("Pause menu", false);
        pause.pauseButton = Obj("Pause button");
        pause.booster = booster;
    }

    static void Say(string line) => Debug.Log("> " + line);

    static void Main()
    {
        Engine.AddScene("MainMenu", MainMenu);
        Engine.AddScene("LevelSelectionScroll", LevelSelectionScroll);
        Engine.AddScene("Loading", Loading);
        Engine.AddScene("Level1", Level1);

        Application.LoadLevel("MainMenu");
        Engine.Run(0.1f);
        Say("scene " + Application.loadedLevelName + ", Start pressed");
        GameObject.Find("MM").GetComponent<MainMenuScript>().StartButtonClick();
        Engine.Run(0.1f);
        Say("scene " + Application.loadedLevelName + ", level 1 chosen");
        GameObject.Find("LevelSelection").GetComponent<LevelSelectionScript>().LevelButtonClick(1);
        Engine.Step();
        Say("scene " + Application.loadedLevelName);
        Engine.Run(0.1f);
        Say("scene " + Application.loadedLevelName + ", intro camera on: " + GameObject.Find("Intro Camera").activeSelf);
        Engine.Run(3);
        var objective = GameObject.Find("Objective");
        Say("objective: " + objective.GetComponent<Text>().text);
        GameObject.Find("Level").GetComponent<Level1Starting>().ok();
        Say("objective dismissed, buttons shown: " + GameObject.Find("Buttons").activeSelf);

        var dog = GameObject.Find("GermanShepherd");
        Input.SetAxis("Horizontal", 1);
        Engine.Run(1);
        Input.SetAxis("Horizontal", 0);
        Say("the dog ran to " + dog.transform.position + ", playing run: " + dog.animation.IsPlaying("run"));
        GameObject.Find("Suspect trigger").SendMessage("OnTriggerEnter", dog.GetComponent<CharacterController>());
        Say("the dog caught the suspect, playing Claw: " + dog.animation.IsPlaying("Claw"));
        Engine.Run(0.5f);
        Say("suspect stays down, dog howls: " + dog.animation.IsPlaying("Howl"));
        Engine.Run(3);
        Say("level complete shown: " + GameObject.Find("Level complete").activeSelf);
        Say("Levels Unlocked " + PlayerPrefs.GetInt("Levels Unlocked"));

        GameObject.Find("Pause").GetComponent<PauseMenu>().home();
        Engine.Step();
        Say("scene " + Application.loadedLevelName);
    }
}
