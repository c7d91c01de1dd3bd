using Holoville.HOTween.Path;
using UnityEngine;
using Xunit;

public class ControlTests : Host
{
    /// <summary>
    /// Builds the cameras plus a stick whose 300-pixel inset is centred on its rest position at 0.1
    /// and 0.15 of the screen.
    /// </summary>
    static GameObject Stick()
    {
        Obj("Main Camera");
        Obj("HudCamera").AddComponent<AudioScript>();
        var stick = Obj("JoyStick");
        stick.transform.position = new Vector3(0.1f, 0.15f, 0);
        stick.AddComponent<GUITexture>().pixelInset = new Rect(-150, -150, 300, 300);
        return stick;
    }

    static readonly string[] moves = { "idle", "walk", "run", "Run 2", "walk2" };

    [Fact]
    public void C1_TouchOnTheStickWalksTheDogAndLiftingPutsItBack()
    {
        var dog = Dog(moves);
        var stick = Stick().AddComponent<PlayerJoyStick>();
        Engine.Step();
        // A finger on a button at the right is down first; the stick follows its own finger.
        Input.SetTouches(new Touch { position = new Vector2(0.9f * Screen.width, 0.15f * Screen.height) },
            new Touch { position = new Vector2(0.2f * Screen.width, 0.15f * Screen.height) });
        // After one second, the finger at 0.2 of the width has drawn the stick only to 0.15, and
        // the dog walks to the right.
        Engine.Run(1);
        Assert.Equal(0.15f, stick.transform.position.x, 3);
        Assert.True(dog.animation.IsPlaying("walk") && StaticVariables.isTouchPressed);
        Assert.True(dog.transform.position.x > 0.3f && dog.transform.forward.x > 0.5f);
        // An empty touch list lifts the finger, and one step puts the stick back at 0.1.
        Input.SetTouches();
        Engine.Step();
        Assert.Equal(0.1f, stick.transform.position.x, 3);
        Assert.True(dog.animation.IsPlaying("idle"));
        Assert.False(StaticVariables.isTouchPressed);
    }

    [Fact]
    public void C1_TouchOutsideTheLeftQuarterLetsGo()
    {
        var dog = Dog(moves);
        var stick = Stick();
        // The inset is widened so that a touch mid-screen still lands on the texture; the touch is
        // expected to be ignored because it lies outside the left quarter.
        stick.GetComponent<GUITexture>().pixelInset = new Rect(-150, -150, 1280, 300);
        stick.AddComponent<PlayerJoyStick>();
        Engine.Step();
        Input.SetTouches(new Touch { position = new Vector2(0.5f * Screen.width, 0.15f * Screen.height) });
        Engine.Step();
        Assert.Equal(0.1f, stick.transform.position.x, 3);
        Assert.True(dog.animation.IsPlaying("idle"));
        Assert.Equal(0, dog.transform.position.x);
    }

    [Fact]
    public void C2_AxisAndMouseJoystickTurnsRunsAndBacksUp()
    {
        var dog = Dog(moves);
        var stick = Stick();
        var mouse = stick.AddComponent<PlayerJoyStickMouse>();
        var touch = stick.AddComponent<PlayerJoyStick>();
        // Both stick scripts start disabled; JoyStickFix is expected to enable them on its first
        // step and to log the banner removal.
        mouse.enabled = touch.enabled = false;
        Obj("fix").AddComponent<JoyStickFix>();
        Engine.Step();
        Assert.True(mouse.enabled && touch.enabled);
        Assert.Contains("ads: destroy banners", log);
        Input.SetAxis("Horizontal", 0.05f);
        Engine.Step();
        Assert.True(dog.transform.forward.x > 0);
        // Full horizontal input for one second makes the dog run more than half a unit while
        // facing away along z.
        Input.SetAxis("Horizontal", 1);
        Engine.Run(1);
        Assert.True(dog.animation.IsPlaying("run"));
        Assert.True(dog.transform.forward.z < 0 && dog.transform.position.magnitude > 0.5f);
        var before = dog.transform.position;
        // Full negative vertical input backs the dog up with walk2, covering about ten units in
        // one second.
        Input.SetAxis("Horizontal", 0.0001f);
        Input.SetAxis("Vertical", -1);
        Engine.Run(1);
        Assert.True(dog.animation.IsPlaying("walk2"));
        Assert.InRange(Vector3.Distance(before, dog.transform.position), 9.5f, 10.5f);
        Input.SetAxis("Horizontal", 0);
        Input.SetAxis("Vertical", 0);
        Input.mousePosition = new Vector3(0.1f * Screen.width, 0.15f * Screen.height, 0);
        Input.SetMouseButton(0, true);
        Engine.Step();
        Assert.True(mouse.isJoyStickTouched);
        Input.SetAxis("Horizontal", 0.05f);
        var at = dog.transform.position;
        Engine.Step();
        // While the mouse stick is held, one step of small input moves the dog exactly 1/60 of a
        // unit.
        Assert.Equal(1 / 60f, Vector3.Distance(at, dog.transform.position), 3);
        Input.SetMouseButton(0, false);
        Engine.Step();
        Assert.True(dog.animation.IsPlaying("idle"));
        Assert.Equal(0.1f, stick.transform.position.x, 3);
    }

    [Fact]
    public void C3_BoostDrainsRefillsLocksWhenEmptyAndBarks()
    {
        Dog(moves);
        var joystick = Obj("JoyStick").AddComponent<PlayerJoyStick>();
        joystick.enabled = false;
        var boost = Make<BoostUp>();
        var button = boost.booster.AddComponent<UnityEngine.UI.Button>();
        boost.dogBarkSound.SetActive(false);
        Engine.Step();
        boost.nos();
        Engine.Step();
        // One step of nos drains 0.003 from a full bar, taking it from 1 to 0.997, and sets speed
        // 6 and Run 2 at 1.5.
        Assert.Equal(0.997f, boost.boost.fillAmount, 4);
        Assert.Equal(6, joystick.playerSpeed);
        Assert.Equal(1.5f, boost.playerObject.animation["Run 2"].speed);
        boost.nos2();
        Engine.Step();
        // One step of nos2 adds 0.0011, taking the bar from 0.997 to 0.9981, and puts speed back
        // to 4.5.
        Assert.Equal(0.9981f, boost.boost.fillAmount, 4);
        Assert.Equal(4.5f, joystick.playerSpeed);
        Assert.Equal(1, boost.playerObject.animation["run"].speed);
        // A bar at 0.002 empties within one boosting step and locks the button; after that, nos
        // cannot set nosPressed.
        boost.boost.fillAmount = 0.002f;
        boost.nos();
        Engine.Step();
        Assert.False(button.interactable || boost.nosPressed);
        boost.nos();
        Assert.False(boost.nosPressed);
        // The lock outlasts 15 seconds and ends by 15.5 seconds, when the bar has refilled to 1.
        Engine.Run(15);
        Assert.False(button.interactable);
        Engine.Run(0.5f);
        Assert.Equal(1f, boost.boost.fillAmount);
        Assert.True(button.interactable);
        // The bark is on 25.5 seconds in and off one second later.
        Engine.Run(10);
        On(boost.dogBarkSound);
        Engine.Run(1);
        Off(boost.dogBarkSound);
    }

    [Fact]
    public void C4_AttackThenViewReturnsOrSkip()
    {
        var attack = Make<MyAttackAnimation>();
        Clips(attack.Player, "attackNail", "attack", "idle");
        attack.Player.animation.GetClip("attack").length = 2;
        Engine.Step();
        Off(attack.Skip);
        // Slow motion set before the attack must be back to 1 once the view returns four seconds
        // later.
        Time.timeScale = 0.5f;
        attack.attackButtonCalled();
        On(attack.SideCamera, attack.Skip);
        Assert.True(attack.Player.animation.IsPlaying("attackNail"));
        Off(attack.MainCamera, attack.Controls, attack.AttackButton);
        Engine.Run(4);
        Assert.Equal(1, Time.timeScale);
        On(attack.MainCamera, attack.Controls, attack.AttackButton);
        Assert.True(attack.Player.animation.IsPlaying("idle"));
        Off(attack.SideCamera, attack.Skip);
        // Calling skip straight after the attack restores the main view and idle at once.
        attack.attackButtonCalled();
        attack.skipButtonCalled();
        On(attack.MainCamera, attack.Controls);
        Assert.True(attack.Player.animation.IsPlaying("idle"));
        Off(attack.SideCamera, attack.Skip);
    }

    [Fact]
    public void C5_PathEndPlaysIdleOnce()
    {
        var walker = Obj("walker", "idle");
        var move = walker.AddComponent<SWS.splineMove>();
        // Ten units at speed 10 take one second, so idle starts only on reaching x = 10, where
        // StopOnCollide turns itself off.
        move.pathContainer = Path(0, 5, 10);
        move.speed = 10;
        var stop = walker.AddComponent<StopOnCollide>();
        Engine.Step();
        Assert.False(walker.animation.IsPlaying("idle"));
        Engine.Run(1);
        Assert.True(walker.animation.IsPlaying("idle"));
        Assert.False(stop.enabled);
        Assert.Equal(10, walker.transform.position.x);
    }

    [Fact]
    public void C6_PathDemoLoopsTheCubeEvery20Seconds()
    {
        var cube = Obj("cube");
        // The three points make a 20-unit path walked at one unit per second, with the cube facing
        // along each leg.
        cube.AddComponent<HOPath>().points = new[] { new Vector3(0, 0, 0), new Vector3(10, 0, 0), new Vector3(10, 0, 10) };
        var demo = Make<HOPathDemoBrain>();
        demo.CubeTrans1 = cube.transform;
        Clips(demo.Player.gameObject, "Tarsus");
        Engine.Step();
        Engine.Run(5);
        Assert.Equal(5, cube.transform.position.x, 1);
        Assert.Equal(1, cube.transform.forward.x, 3);
        Engine.Run(10);
        Assert.Equal(5, cube.transform.position.z, 1);
        Assert.Equal(1, cube.transform.forward.z, 3);
        // At 21 seconds the cube is one second into its second lap, near x = 1.
        Engine.Run(6);
        Assert.Equal(1, cube.transform.position.x, 1);
        Assert.True(demo.Player.animation.IsPlaying("Tarsus"));
    }

    [Fact]
    public void C7_ArrowFacesItsTarget()
    {
        var arrow = Make<ArrowsMovement>();
        arrow.planeTarget.position = new Vector3(10, 0, 0);
        Engine.Step();
        // The arrow sits at the origin, so each step its forward axis turns towards the target.
        Assert.Equal(1, arrow.transform.forward.x, 3);
        arrow.planeTarget.position = new Vector3(0, 0, -5);
        Engine.Step();
        Assert.Equal(-1, arrow.transform.forward.z, 3);
    }

    [Fact]
    public void C8_TurntableTurnsItsFirstChild()
    {
        var table = Make<RotateDog>();
        var dog = Obj("dog");
        dog.transform.parent = table.transform;
        // One hundred frames turn the child 80 degrees, 0.8 per frame, while the table itself does
        // not turn.
        Engine.Run(100 * Engine.frameTime);
        Assert.Equal(System.MathF.Sin(80 * System.MathF.PI / 180), dog.transform.forward.x, 3);
        Assert.Equal(0, table.transform.forward.x);
    }

    [Fact]
    public void C9_NightSkyboxAndBlackAmbientLight()
    {
        RenderSettings.ambientLight = new Color(1, 1, 1);
        var night = Make<NightControl>();
        night.Night = new Material();
        Engine.Step();
        Assert.Same(night.Night, RenderSettings.skybox);
        Assert.Equal(Color.black, RenderSettings.ambientLight);
    }

    [Fact]
    public void C10_InsetScalesToTheScreen()
    {
        Screen.width = 1600;
        Screen.height = 960;
        var texture = Make<MultiresolutionObject>().gameObject.AddComponent<GUITexture>();
        texture.pixelInset = new Rect(10, 20, 100, 48);
        Engine.Step();
        // At 1600 by 960, every inset value doubles.
        Assert.Equal(new Rect(20, 40, 200, 96), texture.pixelInset);
    }
}
