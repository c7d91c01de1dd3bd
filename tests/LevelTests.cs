/*
 * Steps each level's scripted intros, cut-scenes and objectives through their timings. A test
 * builds the script with Make and hides the objects that must appear later. It then moves the
 * script on with Engine.Run, trigger entries, messages and the script's button methods. For the
 * eight-object arrays Make supplies, tests check that the first element is hidden during a cut and
 * the last is shown once the objective is dismissed.
 */
using System.Linq;
using SWS;
using UnityEngine;
using Xunit;

public class LevelTests : Host
{
    [Fact]
    public void L1_Level1IntroThenObjectiveThenHud()
    {
        // Both scripts share one scene, and the gameplay cameras must start hidden while the intro
        // runs.
        var intro = Make<Level1Starting>();
        var gameplay = Make<Level1Gameplay>();
        Engine.Step();
        On(intro.dummyCAm);
        Off(intro.MainCam, intro.canVas, intro.objectiveCanvas);
        Off(gameplay.runnerCam, gameplay.caughtCam);
        // After three seconds the dummy camera gives way to the main camera and the objective,
        // which ok() then swaps for the HUD.
        Engine.Run(3);
        Off(intro.dummyCAm, intro.buttons);
        On(intro.MainCam, intro.objectiveCanvas, intro.sound);
        intro.ok();
        On(intro.canVas, intro.buttons, intro.boost);
        Off(intro.objectiveCanvas);
    }

    [Fact]
    public void L2_Level2ShooterFiresThenFleesOnPath2()
    {
        var suspect = Obj("suspect", "Gun Fire", "female run");
        suspect.AddComponent<LODGroup>();
        var move = suspect.AddComponent<splineMove>();
        var level = Make<Level2Start>();
        // Make would fill suspect and path2 with fresh objects, so the prepared suspect and a
        // 100-unit path are put in instead.
        level.suspect = suspect;
        level.path2 = Path(0, 100);
        Engine.Step();
        level.gameObject.SendMessage("doneAnimating");
        Engine.Step();
        On(level.mainCam, level.missionObjective, level.sound1);
        Off(level.dummyCam);
        Assert.False(suspect.GetComponent<LODGroup>().enabled);
        Engine.Run(2);
        Off(level.missionObjective);
        // Gunfire shows on contact and hides one second later.
        Enter(level, Dog());
        On(level.gunfire);
        Assert.True(suspect.animation.IsPlaying("Gun Fire"));
        Engine.Run(1);
        Off(level.gunfire);
        // At 4.5 seconds after contact the suspect runs on path2, and one more second puts it
        // between 11 and 13 units along.
        Engine.Run(3.5f);
        Assert.True(suspect.animation.IsPlaying("female run"));
        Assert.Same(level.path2, move.pathContainer);
        Engine.Run(1);
        Assert.InRange(suspect.transform.position.x, 11, 13);
    }

    [Fact]
    public void L3_Level2RunnerCutPlaysOnce()
    {
        var level = Make<Level2GamePlay>();
        Clips(level.suspect, "female idle", "female run");
        level.suspect.SetActive(false);
        // This collider lets the test check that the trigger switches itself off after one
        // contact.
        var trigger = level.gameObject.AddComponent<SphereCollider>();
        Engine.Step();
        Enter(level, Dog());
        On(level.suspect, level.runnerCam);
        Assert.True(level.suspect.animation.IsPlaying("female run"));
        Off(level.canVas, level.buTTons, level.mainCam, level.policeSound);
        Assert.False(trigger.enabled);
        // After three seconds the cut ends and the HUD returns.
        Engine.Run(3);
        On(level.mainCam, level.canVas, level.buTTons);
        Off(level.runnerCam);
    }

    [Fact]
    public void L4_GangsterStandOffThenRunAdAndObjective()
    {
        var level = Make<GangsterLevel2Script>();
        Clips(level.Gangster, "idle", "Male Runner");
        var move = Runner(level.Gangster, 500);
        level.objective.SetActive(false);
        // The ads counter at 7 becomes 8 when the GamePlay2 interstitial is logged.
        PlayerPrefs.SetInt("Ads", 7);
        Engine.Step();
        On(level.Gangstercam1);
        Off(level.MainCamera, level.buttons);
        Engine.Run(4);
        On(level.Gangstercam3);
        Off(level.Gangstercam2);
        // The trigger fires on an object named GangsterCollider, not the dog; it stops the
        // gangster and starts the stand-off.
        Enter(level, Obj("GangsterCollider"));
        Assert.False(move.enabled);
        On(level.Gangstercam4);
        Assert.True(level.Gangster.animation.IsPlaying("idle"));
        // Seven seconds later the chase starts at speed 15 under DogCam, and three more seconds
        // bring the ad and the objective.
        Engine.Run(7);
        On(level.DogCam);
        Assert.True(move.enabled && level.Gangster.animation.IsPlaying("Male Runner"));
        Assert.Equal(15, move.speed);
        Engine.Run(3);
        Assert.Contains("ads: interstitial GamePlay2", log);
        Assert.Equal(8, PlayerPrefs.GetInt("Ads"));
        On(level.objective);
        level.OkPressed();
        On(level.MainCamera, level.Canvas, level.buttons, level.pause, level.boost);
        Off(level.objective);
    }

    [Fact]
    public void L5_Level3BarkSendsTheSuspectOffThenGameplay()
    {
        Obj("Buttons");
        var suspect = Obj("suspect", "backpack run");
        var move = suspect.AddComponent<splineMove>();
        var level = Make<Level3Start>();
        level.suspect = suspect;
        level.path = Path(0, 100);
        Engine.Step();
        On(level.dummyCam);
        Off(level.MainCam, level.buttonsObject, level.pauseObject);
        Enter(level, Dog());
        Engine.Step();
        On(level.policeBark);
        Assert.True(suspect.animation.IsPlaying("backpack run"));
        Assert.Same(level.path, move.pathContainer);
        // Contact starts the suspect on the given path at speed 13.5, and five seconds later
        // control passes to gameplay.
        Assert.Equal(13.5f, move.speed);
        Engine.Run(5);
        On(level.MainCam, level.buttonsObject, level.boostObject, level.pauseObject);
        Off(level.dummyCam);
    }

    [Fact]
    public void L6_Level4IntroHidesThenStartsSuspectsSirenAndGameplay()
    {
        var controls = Obj("Controls");
        var level = Make<Level4Start>();
        // others holds eight objects from Make; only the first three and the main suspect get
        // clips and a disabled runner.
        foreach (var suspect in level.others[..3].Append(level.mainSuspect))
        {
            Clips(suspect, "idle", "run", "backpack idle", "backpack run");
            Runner(suspect).enabled = false;
        }
        Engine.Step();
        Off(level.player, level.policeMen[7], controls, level.policeSiren);
        On(level.dummyCam);
        // The half-way message starts the suspects, and the main suspect has moved off x = 0 after
        // one step.
        level.gameObject.SendMessage("doneAnimatingHalf");
        Engine.Step();
        Assert.True(level.others[2].animation.IsPlaying("run") && level.mainSuspect.animation.IsPlaying("backpack run"));
        Assert.True(level.mainSuspect.transform.position.x > 0);
        level.spwanPoliceSound();
        On(level.policeSiren);
        // The full message ends the intro and shows the player, the controls and the police.
        level.gameObject.SendMessage("doneAnimatingFull");
        Engine.Step();
        On(level.mainCam, controls, level.player, level.policeMen[7]);
        Off(level.dummyCam);
    }

    [Fact]
    public void L7_PusherFallsThenObjectiveThenHud()
    {
        var level = Make<PusherLevel4Script>();
        Clips(level.gameObject, "Fall");
        level.objective.SetActive(false);
        Engine.Step();
        On(level.ThiefCam);
        Off(level.items[0]);
        Engine.Run(2);
        On(level.VictimCam);
        // The victim camera is still shown at seven seconds, before the contact.
        Engine.Run(5);
        On(level.VictimCam);
        Enter(level, Obj("Hitter"));
        On(level.finalCam);
        Assert.True(level.gameObject.animation.IsPlaying("Fall"));
        Engine.Run(2);
        On(level.objective);
        Off(level.ThiefCam, level.VictimCam);
        level.pressedOk();
        On(level.items[7]);
        Off(level.objective, level.gameObject);
    }

    [Fact]
    public void L8_PurseSnatchThenObjectiveThenHud()
    {
        var level = Make<PurseSnatchScene>();
        Clips(level.Thief, "run");
        level.ThiefBag.SetActive(false);
        level.objective.SetActive(false);
        Engine.Step();
        On(level.ThiefCam);
        Off(level.items[0]);
        Engine.Run(2);
        On(level.VictimCam);
        Engine.Run(5);
        On(level.VictimCam);
        // The thief takes the bag on contact: the thief's copy shows and the victim's copy hides.
        Enter(level, Obj("Thug"));
        On(level.ThiefBag);
        Assert.True(level.Thief.animation.IsPlaying("run"));
        Off(level.VictimBag);
        Engine.Run(2);
        On(level.objective);
        level.OkPressesd();
        On(level.items[7]);
        Off(level.objective);
    }

    [Fact]
    public void L9_Level6IntroHolds30Seconds()
    {
        var level = Make<Level6Start>();
        Clips(level.females[0], "walk");
        level.objective.SetActive(false);
        Engine.Step();
        On(level.dummyCamera);
        Assert.True(level.females[0].animation.IsPlaying("walk"));
        Off(level.canvas_stuff[3], level.mainCamera);
        // The intro holds for about 30 seconds: the objective is still hidden at 29.9 and shown at
        // 30.
        Engine.Run(29.9f);
        Off(level.objective);
        Engine.Run(0.1f);
        On(level.objective, level.mainCamera);
        Off(level.dummyCamera);
        level.ok();
        On(level.canvas_stuff[0], level.canvas_stuff[3]);
        Off(level.objective);
    }

    [Fact]
    public void L10_MissingPersonObjectiveAfterTwoSeconds()
    {
        var level = Make<Level6Missing>();
        level.Objective.SetActive(false);
        Engine.Step();
        // After one step plus 1.9 seconds the objective stays hidden, and 0.1 seconds more shows
        // it.
        Engine.Run(1.9f);
        Off(level.Objective, level.items[0]);
        Engine.Run(0.1f);
        On(level.Objective);
        level.OkPressed();
        Off(level.Objective, level.Cam);
        On(level.items[7]);
    }

    [Fact]
    public void L11_HitAndRunTourThenHitThenRunnerAndObjective()
    {
        var level = Make<HitnRunLevel6>();
        foreach (var go in new[] { level.Runner, level.objective, level.policeLights, level.FinalCam, level.RacerCam2, level.RacerCam3 }) go.SetActive(false);
        Engine.Step();
        On(level.RacerCam1);
        Off(level.items[0]);
        Engine.Run(4);
        On(level.RacerCam3);
        level.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = Obj("hit") });
        On(level.policeLights, level.FinalCam);
        Engine.Run(2);
        On(level.Runner);
        Off(level.objective);
        Engine.Run(1);
        On(level.objective);
        level.OkPressed();
        On(level.items[7]);
        Off(level.FinalCam, level.objective);
    }

    [Fact]
    public void L12_Level6RunnerCutOnFirstContactOnly()
    {
        var level = Make<GamePlay6>();
        Clips(level.suspect, "backpack run");
        var move = Runner(level.suspect);
        move.enabled = false;
        level.runnerCamera.SetActive(false);
        Engine.Step();
        var dog = Dog();
        Enter(level, dog);
        On(level.runnerCamera);
        Assert.True(move.enabled && level.suspect.animation.IsPlaying("backpack run"));
        Off(level.canvas_stuff[3], level.mainCamera);
        // The cut lasts under 2.2 seconds, and by then the suspect is more than ten units along.
        Engine.Run(2.2f);
        On(level.mainCamera, level.canvas_stuff[3]);
        Off(level.runnerCamera);
        Assert.True(level.suspect.transform.position.x > 10);
        // A second contact does not replay the cut.
        Enter(level, dog);
        Off(level.runnerCamera);
    }

    [Fact]
    public void L13_MissingPersonSearchSniffsThenDogSense()
    {
        var dog = Dog("Sniff");
        var level = Make<MissingPersonScript>();
        // The toggle hides and shows this sprite renderer on the script's own object.
        var sprite = level.gameObject.AddComponent<SpriteRenderer>();
        level.Objective.SetActive(false);
        level.light.SetActive(false);
        Engine.Step();
        Off(level.dogsense);
        Enter(level, dog);
        On(level.Objective);
        Assert.True(dog.animation.IsPlaying("Sniff"));
        Off(level.Items[0], level.arrow);
        level.OkPressed();
        On(level.Items[7], level.dogsense);
        Off(level.Objective);
        // Each SenseClicked flips between light shown with foot and sprite hidden, and the
        // reverse.
        level.SenseClicked();
        On(level.light);
        Off(level.foot);
        Assert.False(sprite.enabled);
        level.SenseClicked();
        On(level.foot);
        Assert.True(sprite.enabled);
        Off(level.light);
    }

    [Fact]
    public void L14_DogSenseTogglesTheSpotlights()
    {
        var sense = Make<DogSenseScript>();
        Engine.Step();
        Off(sense.spotlight1, sense.spotlight2);
        // Each press swaps the two spotlights with the directional light.
        sense.dogSensePressed();
        On(sense.spotlight1, sense.spotlight2);
        Off(sense.directionalLight);
        sense.dogSensePressed();
        Off(sense.spotlight1, sense.spotlight2);
        On(sense.directionalLight);
    }

    [Fact]
    public void L15_ClueSniffThenTextThenMarkerMovesOnce()
    {
        var clue = Make<HideClue>();
        Clips(clue.player, "Sniff", "idle");
        // Sniff lasts 1.5 seconds; the clue text follows it, and two seconds later the runner
        // pointer replaces the clue.
        clue.player.animation.GetClip("Sniff").length = 1.5f;
        clue.clueText.SetActive(false);
        clue.runnerPointer.SetActive(false);
        clue.sounds.SetActive(false);
        Engine.Step();
        var dog = Dog();
        Enter(clue, dog);
        On(clue.sounds);
        Assert.True(clue.player.animation.IsPlaying("Sniff"));
        Off(clue.buttons);
        Engine.Run(1.5f);
        On(clue.clueText);
        Assert.True(clue.player.animation.IsPlaying("idle"));
        Off(clue.sounds, clue.buttons);
        Engine.Run(2);
        On(clue.runnerPointer, clue.buttons);
        Off(clue.clueText, clue.clue, clue.cluePointer);
        // The clue works only once: a second contact leaves the buttons shown.
        Enter(clue, dog);
        On(clue.buttons);
    }

    [Fact]
    public void L16_SniffButtonSniffsForOneClipLength()
    {
        var sniffer = Make<Sniffer>();
        Clips(sniffer.playerObject, "Sniff", "idle");
        Engine.Step();
        sniffer.sniffObject();
        Engine.Run(0.5f);
        Assert.True(sniffer.playerObject.animation.IsPlaying("Sniff"));
        Engine.Run(0.5f);
        // After one sniff length the test plays idle itself, and the script must not restart Sniff
        // on the next step.
        sniffer.playerObject.animation.Play("idle");
        Engine.Step();
        Assert.True(sniffer.playerObject.animation.IsPlaying("idle"));
    }

    [Fact]
    public void L17_Level7ObjectiveThenHud()
    {
        var level = Make<Level7Gameplay>();
        level.Objective.SetActive(false);
        Engine.Step();
        Off(level.items[0]);
        // DoneAnim shows the objective at once, with no timer.
        level.DoneAnim();
        On(level.Objective);
        level.OkPressed();
        On(level.items[7]);
        Off(level.Cam, level.Objective);
    }

    [Fact]
    public void L18_Level7CaptureTripsStopsAndHowls()
    {
        Obj("Buttons");
        var dog = Dog("Claw", "Howl");
        var level = Make<Level7Capture>();
        level.player = dog;
        // This suspect has an Animator and is driven through the trip and staydown bools rather
        // than clips.
        var suspect = level.suspect.AddComponent<Animator>();
        var move = Runner(level.suspect);
        Engine.Run(1);
        Enter(level, dog);
        On(level.caughtCam);
        Assert.True(suspect.GetBool("trip") && dog.animation.IsPlaying("Claw"));
        Off(level.controls, level.canVas, level.mainCam);
        Engine.Run(0.35f);
        float x = level.suspect.transform.position.x;
        On(level.dogHowl);
        Assert.True(suspect.GetBool("staydown") && dog.animation.IsPlaying("Howl"));
        // The dog is moved to the suspect's x, and the suspect stays there afterwards.
        Assert.Equal(x, dog.transform.position.x);
        // Two seconds after the howl, the complete panel shows and the boost and pause controls
        // are hidden.
        Engine.Run(2);
        Assert.Equal(x, level.suspect.transform.position.x);
        On(level.canVasComplete);
        Off(level.canVasboost, level.pauseButton);
    }

    [Fact]
    public void L19_Level10SuspectRunsOnContact()
    {
        var level = Make<Level10Script>();
        // sus is a component Make filled with its own object, so the runner goes on that object.
        var move = Runner(level.sus.gameObject);
        Engine.Run(1);
        // Before contact the suspect is held at x = 0 even though its runner exists.
        Assert.Equal(0, level.sus.transform.position.x);
        Enter(level, Dog());
        On(level.cam);
        Assert.True(level.sus.GetBool("run") && move.enabled);
        Off(level.mainCam, level.items[0]);
        // After 1.5 seconds the cut ends, with the HUD back and the suspect moved on.
        Engine.Run(1.5f);
        On(level.mainCam, level.items[7]);
        Assert.True(level.sus.transform.position.x > 0);
        Off(level.cam);
    }
}
