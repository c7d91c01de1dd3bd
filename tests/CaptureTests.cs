/*
 * Drives the capture and takedown scripts through the moment the dog reaches a fleeing suspect.
 * Each test builds a scene or a script with the Host helpers, sends the trigger entry and steps
 * the engine clock. It then checks which objects show, which clips play, where the dog and the
 * suspect stand, and what ends up in PlayerPrefs and the log.
 */
using UnityEngine;
using Xunit;

public class CaptureTests : Host
{
    [Fact]
    public void L20_CaptureInLevel1HowlsThenCompletesAndUnlocksLevel2()
    {
        CatchTheBadGuy capture = null;
        GameObject dog = null;
        InScene("level 1", () =>
        {
            dog = Dog("Claw", "Howl");
            capture = Make<CatchTheBadGuy>();
            Clips(capture.suspect, "trip", "stay down");
            Runner(capture.suspect);
        });
        Off(capture.caughtCam, capture.canVasComplete);
        // One second of running takes the suspect off the start of its path before contact.
        Engine.Run(1);
        Enter(capture, dog);
        Off(capture.controls, capture.canVas, capture.canVasboost, capture.mainCam);
        On(capture.caughtCam);
        Assert.True(dog.animation.IsPlaying("Claw") && capture.suspect.animation.IsPlaying("trip"));
        Engine.Run(0.35f);
        // This is the suspect's x once the howl starts; the dog must stand at it, and the suspect
        // must not leave it afterwards.
        float x = capture.suspect.transform.position.x;
        On(capture.dogHowl);
        Assert.True(capture.suspect.animation.IsPlaying("stay down") && dog.animation.IsPlaying("Howl"));
        Assert.Equal(x, dog.transform.position.x);
        // Timed from contact, the howl comes at 0.35 s, the complete panel is still hidden at 2.25
        // s, and it shows at 2.35 s.
        Engine.Run(1.9f);
        Off(capture.canVasComplete);
        Engine.Run(0.1f);
        On(capture.canVasComplete);
        Assert.Equal(x, capture.suspect.transform.position.x);
        Assert.Equal("true", PlayerPrefs.GetString("Level_2_Unlocked"));
    }

    [Fact]
    public void L20_SuspectWithoutTripOrPathInLevel5UnlocksLevel6()
    {
        CatchTheBadGuy capture = null;
        InScene("level 5", () =>
        {
            Dog("Claw", "Howl");
            capture = Make<CatchTheBadGuy>();
            Clips(capture.suspect, "stay down");
        });
        // The dog was made inside the scene callback, so it is found by the name Dog gives it.
        Enter(capture, GameObject.Find("GermanShepherd"));
        Engine.Run(2.5f);
        On(capture.canVasComplete);
        Assert.True(capture.suspect.animation.IsPlaying("stay down"));
        // Nothing is logged even though this suspect has no trip clip and no path.
        Assert.Empty(log);
        Assert.Equal("true", PlayerPrefs.GetString("Level_6_Unlocked"));
        Assert.Equal("", PlayerPrefs.GetString("Level_2_Unlocked"));
    }

    [Fact]
    public void L21_CaptureWithAdInLevel7HidesDogSense()
    {
        CatchTheBadGuy2 capture = null;
        GameObject dog = null, sense = null;
        InScene("Level7", () =>
        {
            Obj("Buttons");
            sense = Obj("Dog sense");
            dog = Dog("Claw", "Howl");
            capture = Make<CatchTheBadGuy2>();
            Clips(capture.suspect, "Backpack Trip", "Backpack Stay Down");
            Runner(capture.suspect);
        });
        // The ads counter goes from 9 to 10 as the GamePlay4 interstitial is logged.
        PlayerPrefs.SetInt("Ads", 9);
        Enter(capture, dog);
        Off(capture.controls, capture.canVas, capture.mainCam);
        Assert.True(dog.animation.IsPlaying("Claw") && capture.suspect.animation.IsPlaying("Backpack Trip"));
        Engine.Run(0.35f);
        On(capture.dogHowl);
        Assert.True(dog.animation.IsPlaying("Howl") && capture.suspect.animation.IsPlaying("Backpack Stay Down"));
        Engine.Run(2);
        Assert.Contains("ads: interstitial GamePlay4", log);
        Assert.Equal(10, PlayerPrefs.GetInt("Ads"));
        On(capture.canVasComplete);
        Off(sense);
    }

    [Fact]
    public void L22_Level2TakedownCompletesAsTheHowlEnds()
    {
        Level2TakeDown takedown = null;
        GameObject dog = null;
        InScene("level 2", () =>
        {
            dog = Dog("Claw", "Howl");
            takedown = Make<Level2TakeDown>();
            // Make would have filled player with an empty object, so the real dog is put in.
            takedown.player = dog;
            Clips(takedown.suspect, "trip", "stay down");
            Runner(takedown.suspect);
        });
        // Make leaves every new object shown, so the panel is hidden here in order to see it
        // appear.
        takedown.objectiveComplete.SetActive(false);
        Enter(takedown, dog);
        Off(takedown.buTTon, takedown.canVas, takedown.mainCam);
        On(takedown.runnerCam);
        Assert.True(dog.animation.IsPlaying("Claw"));
        Engine.Run(0.35f);
        On(takedown.dogHowl);
        Assert.True(dog.animation.IsPlaying("Howl"));
        Engine.Run(1);
        On(takedown.objectiveComplete);
        Off(takedown.pauseButton);
        Assert.Equal("true", PlayerPrefs.GetString("Level_3_Unlocked"));
    }
}
