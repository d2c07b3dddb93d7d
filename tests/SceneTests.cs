/*
 * Drives the scene from Scene.Build through Scene.Run commands and checks the axes, textures,
 * shown objects, velocity, damage, colours and printed lines that result. Touches hit buttons by
 * the rectangles Build lays out: 120-pixel squares 140 apart from (20, 20), nine to a row in list
 * order. So (80, 80) is SteerLeftButton, (80, 220) RepairCarDamage, and a point such as (700, 600)
 * misses every button.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test for each thing a player can do, each through the scene that example/ builds and
// the commands it reads, as a player drives it. The scripts share static state (CarMain, Input),
// so the tests stay in this one class, which xunit runs one at a time; each builds a new scene.
public class SceneTests
{
    /// <summary>
    /// xunit makes a new instance for each test, so each one starts from a fresh scene with the
    /// axes and recorded requests reset.
    /// </summary>
    public SceneTests() => Scene.Build();

    static bool Shown(string name) => Scene.Find(name).activeSelf;
    /// <summary>
    /// Build gives each texture field a blank texture named after the field, so this returns the
    /// name of the field whose texture the button now shows.
    /// </summary>
    static string Texture(string name) => Scene.Find(name).GetComponent<GUITexture>().texture.name;
    static Transform Car => Scene.Find("CarRed").transform;
    static Vector3 Velocity => Scene.Find("CarRed").GetComponent<Rigidbody>().velocity;

    [Fact]
    public void SteerButtonsSetTheAxisThatTurnsTheCar()
    {
        // Both touches miss every button, so no snapshot value changes; a touch sends no OnGUI, so
        // no button line is printed either.
        Assert.Empty(Scene.Run("touch began 700 600 ended 700 600"));
        Scene.Run("touch began 80 80");
        Assert.Equal((-1f, "SteerLeftNot"), (CarMain.AxisH, Texture("SteerLeftButton")));
        // One FixedUpdate at full left lock turns the car by -1 × 90 × 1/64 = -1.40625 degrees, a
        // value that is exact in binary, so exact equality holds.
        Assert.Equal(-90f / 64f, Car.localEulerAngles.y);
        Scene.Run("touch ended 80 80");
        Assert.Equal((0f, "SteerLeftTexture"), (CarMain.AxisH, Texture("SteerLeftButton")));
        // Another finger's release keeps the steering; the pressing finger's release off the button ends it.
        Scene.Run("touch began 80 80 began 700 600");
        Scene.Run("touch stationary 80 80 ended 700 600");
        Assert.Equal(-1f, CarMain.AxisH);
        Scene.Run("touch ended 700 600");
        Assert.Equal((0f, "SteerLeftTexture"), (CarMain.AxisH, Texture("SteerLeftButton")));
        Scene.Run("touch began 220 80");
        Assert.Equal((-1f, "TurnLeftTexture"), (CarMain.AxisH, Texture("TurnLeftButton")));
        Scene.Run("touch ended 220 80");
        Assert.Equal((0f, "TurnLeftNot"), (CarMain.AxisH, Texture("TurnLeftButton")));
        Scene.Run("touch began 360 80");
        Assert.Equal((1f, "TurnRightTexture"), (CarMain.AxisH, Texture("TurnRightButton")));
        Scene.Run("touch ended 360 80");
        Assert.Equal((0f, "TurnRightNot"), (CarMain.AxisH, Texture("TurnRightButton")));
    }

    [Fact]
    public void ReverseButtonBacksTheCarWhilePressed()
    {
        Scene.Run("touch began 500 80");
        // One frame of full reverse gives a speed of 0 + -1 × 10 × 1/64 = -0.15625 along Z. After
        // release that speed stays, because with AxisV at 0 CarControl adds nothing to the current
        // speed.
        Assert.Equal((-1f, -10f / 64f), (CarMain.AxisV, Velocity.z));
        Scene.Run("touch ended 500 80");
        Assert.Equal((0f, -10f / 64f), (CarMain.AxisV, Velocity.z));
        Scene.Run("touch began 500 80");
        Scene.Run("touch ended 700 600");
        Assert.Equal((0f, "ReverseNot"), (CarMain.AxisV, Texture("ReverseButton")));
    }

    [Fact]
    public void NitroPickupShowsTheButtonThatBoostsTheCarForFiveSeconds()
    {
        Scene.Run("enter NitroBoostTrigger Untagged");
        // A trigger entered by an object not tagged Player leaves both the button and the bottle
        // hidden.
        Assert.False(Shown("NitroBoostButton") || Shown("NitroBottle"));
        Scene.Run("enter NitroBoostTrigger Player");
        Assert.True(Shown("NitroBoostButton"));
        Scene.Run("touch began 640 80");
        Scene.Run("wait 1");
        Assert.Equal(new Vector3(0f, 0f, 32f), Velocity);
        // (80, 300) lies below the second row, so the extra stationary finger touches no button.
        Scene.Run("touch ended 640 80 stationary 80 300");
        Assert.False(Shown("NitroBoostButton"));
        Scene.Run("enter NitroBoostTrigger Player");
        // At 64 frames a second, the button is still shown after 4.9 seconds and hidden once
        // another 0.1 second passes five. The enter command runs no frame of its own.
        Scene.Run("wait 4.9");
        Assert.True(Shown("NitroBoostButton"));
        Scene.Run("wait 0.1");
        Assert.False(Shown("NitroBoostButton"));
    }

    [Fact]
    public void RepairMenuOpensForThePlayerAndRepairsCrashDamage()
    {
        Scene.Run("enter RepairMenuTrigger Untagged");
        Assert.False(Shown("RepairMenu"));
        Scene.Run("enter RepairMenuTrigger Player");
        Assert.True(Shown("RepairMenu"));
        Scene.Run("exit RepairMenuTrigger Player");
        Assert.False(Shown("RepairMenu"));
        var damage = Scene.Find("CarRed").GetComponent<CarDamage>();
        // Each crash adds the magnitude of a velocity along Z to the damage: 12 + 3 = 15.
        Scene.Run("crash 12");
        Scene.Run("crash 3");
        Assert.Equal(15f, damage.damage);
        // The press and the release arrive in one frame as fingers 0 and 1, since fingerId is the
        // word index divided by three.
        Scene.Run("touch began 80 220 ended 80 220");
        Assert.Equal(0f, damage.damage);
        // A car with no CarDamage is left alone, and the texture still switches.
        CarMain.m_Car = new GameObject("Bare").AddComponent<CarControl>();
        Scene.Run("touch began 80 220");
        Assert.Equal("RepairDamageNot", Texture("RepairCarDamage"));
    }

    [Fact]
    public void PaintButtonsColourTheCar()
    {
        // The Renderer creates its material once and keeps it, so this reference sees later colour
        // changes.
        var car = Scene.Find("CarRed").renderer.material;
        Scene.Run("touch began 1060 80");
        // The blue button colours the CarBodyColour child and leaves the car's own material white.
        Assert.Equal((Color.white, Color.blue), (car.color, Scene.Find("CarBodyColour").renderer.material.color));
        Scene.Run("touch began 780 80");
        Assert.Equal(Color.red, car.color);
        Scene.Run("touch began 920 80");
        Assert.Equal(Color.green, car.color);
        Scene.Run("touch began 1200 80");
        Assert.Equal(Color.blue, car.color);
    }

    [Fact]
    public void SwitchViewCyclesTheCameraAndLockHidesTheFreeView()
    {
        // (360, 220) is LockCameraButton, the twelfth in the list; (220, 220) is SwitchViewButton,
        // the eleventh.
        Scene.Run("touch began 360 220");
        Assert.False(Shown("CamFreeViewScriptBus") || Shown("CamFreeViewScriptCar"));
        Scene.Run("touch began 220 220");
        // CameraControl.Next hides view 0, CameraViewBehind, and shows view 1, CameraViewTop. The
        // next press wraps back to view 0.
        Assert.Equal((false, true), (Shown("CameraViewBehind"), Shown("CameraViewTop")));
        Scene.Run("touch ended 220 220");
        Assert.True(Shown("CamFreeViewScriptBus") && Shown("CamFreeViewScriptCar"));
        Scene.Run("touch began 220 220");
        Assert.Equal((true, false), (Shown("CameraViewBehind"), Shown("CameraViewTop")));
    }

    [Fact]
    public void MenuButtonsShowTheMenuAndLoadLevels()
    {
        Scene.Run("touch began 500 220");
        Assert.True(Shown("InGameMenu"));
        // RestartLevelButton asks for the level on release, not on press.
        Assert.DoesNotContain("LoadLevel 1", Scene.Run("touch began 640 220"));
        Assert.Contains("LoadLevel 1", Scene.Run("touch ended 640 220"));
        // A click reaches only the buttons drawn in OnGUI. Build gave MyMainMenu the level name
        // SceneOne.
        Assert.Contains("LoadLevel SceneOne", Scene.Run("click 1100 550"));
    }

    [Fact]
    public void RateAndReviewOpenTheStorePage()
    {
        Assert.Contains(Scene.Run("touch began 780 220"), line => line.StartsWith("OpenURL "));
        Scene.Run("exit ReviewButtonTrigger Untagged");
        Assert.False(Shown("ReviewButton"));
        Scene.Run("exit ReviewButtonTrigger Player");
        Assert.True(Shown("ReviewButton"));
        Assert.Contains(Scene.Run("touch began 920 220"), line => line.StartsWith("OpenURL "));
        Assert.False(Shown("ReviewButton"));
        Scene.Run("exit ReviewButtonTrigger Player");
        Scene.Run("touch began 1060 220");
        Assert.False(Shown("ReviewButton"));
    }

    [Fact]
    public void ExitVehicleSwitchesToThePlayerAtTheExit()
    {
        var names = "VehicleEngine MyVehicleCamera MyPlayer FpsControls ExitVehicleButton Driver MovePlayer ControlsF35".Split(' ');
        string States() => string.Join(" ", names.Select(name => Shown(name) ? "on" : "off"));
        Scene.Run("key r");
        // Build starts these objects as on on off off on on off on. The r key swaps the vehicle
        // engine and camera for the player and its controls.
        Assert.Equal("off off on on on on off on", States());
        Scene.Run("click 10 10");
        Assert.Equal("off off on on off off on off", States());
        Assert.Equal(new Vector3(5f, 0f, 2f), Scene.Find("MyPlayer").transform.position);
        // MovePlayerCar puts the player at the exit when it is disabled too.
        Scene.Find("VehicleExit").transform.position = new Vector3(1f, 2f, 3f);
        // SetActive sends OnDisable at once, so the position can be checked without running a
        // frame.
        Scene.Find("MovePlayer").SetActive(false);
        Assert.Equal(new Vector3(1f, 2f, 3f), Scene.Find("MyPlayer").transform.position);
    }

    [Fact]
    public void FrontWheelButtonsSetTheSteeringAngle()
    {
        Scene.Run("click 650 370");
        Assert.Equal((-40f, -40f), (Scene.Find("FrontLeftWheel").transform.localEulerAngles.y, Scene.Find("FrontRightWheel").transform.localEulerAngles.y));
        Scene.Run("click 760 370");
        Assert.Equal((40f, 40f), (Scene.Find("FrontLeftWheel").transform.localEulerAngles.y, Scene.Find("FrontRightWheel").transform.localEulerAngles.y));
    }

    [Fact]
    public void TestButtonIsDrawnTopRightAndDoesNothing()
    {
        var output = Scene.Run("click 1200 50");
        // The click lands inside the Test button's rectangle, yet every printed line is a drawn
        // button. So no property changed and no level or page was requested.
        Assert.Contains("button \"Test\" at (x:1093.00, y:5.00, width:182.00, height:130.91)", output);
        Assert.All(output, line => Assert.StartsWith("button ", line));
    }
}
