// The start. It plays the Unity engine's part for one scene, and no more: it builds the scene in
// code, wires the scripts' public fields as the Inspector would, and turns typed commands (one a
// line, each one frame) into touches, clicks, keys, triggers, collisions and frames. After each
// command it prints what changed. The commands and the buttons' rectangles are in README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Scene
{
    public static readonly List<GameObject> objects = new List<GameObject>();

    public static void Main()
    {
        Scene.Build();
        // The whole scene, less the positions and angles that are still zero.
        foreach (var pair in Scene.Snapshot().Where(pair => pair.Value != "(0.0, 0.0, 0.0)")) Console.WriteLine(pair.Key + ": " + pair.Value);
        string line;
        while ((line = Console.ReadLine()) != null)
            foreach (var output in Scene.Run(line)) Console.WriteLine(output);
    }

    public static GameObject Find(string name) => objects.Find(o => o.name == name);

    /// <summary>Builds the scene, wires it and calls Start on every active object.</summary>
    public static void Build()
    {
        objects.Clear();
        CarMain.AxisH = CarMain.AxisV = 0f;
        Application.requested.Clear();
        var car = Make("CarRed", true, typeof(Rigidbody), typeof(Renderer), typeof(CarMain), typeof(CarControl), typeof(CarDamage));
        car.tag = "Player";
        Make("CarBodyColour", true, typeof(Renderer)).transform.parent = car.transform;
        var buttons = new[]
        {
            typeof(SteerLeftButton), typeof(TurnLeftButton), typeof(TurnRightButton), typeof(ReverseButton), typeof(NitroButton),
            typeof(PaintRed), typeof(PaintGreen), typeof(PaintBlue), typeof(RepairMenu), typeof(RepairCarDamage), typeof(SwitchViewButton),
            typeof(LockCameraButton), typeof(MainMenuButton), typeof(RestartLevelButton), typeof(RateButton), typeof(ReviewPlayButton), typeof(ReviewCloseButton),
        };
        for (var k = 0; k < buttons.Length; k++)
        {
            // The nitro button is the NitroBoostButton that it and TimeDelay hide; the repair
            // menu's object already holds the name RepairMenu.
            var name = buttons[k] == typeof(NitroButton) ? "NitroBoostButton" : buttons[k] == typeof(RepairMenu) ? "RepairMenuButton" : buttons[k].Name;
            var button = Make(name, buttons[k] != typeof(NitroButton), buttons[k]);
            button.GetComponent<GUITexture>().pixelInset = new Rect(20 + 140 * (k % 9), 20 + 140 * (k / 9), 120, 120);
        }
        Find("NitroBoostButton").AddComponent<TimeDelay>();
        foreach (var name in "InGameMenu RepairMenu ReviewButton MyPlayer FpsControls CameraViewTop".Split(' ')) Make(name, false);
        Make("MovePlayer", false, typeof(MovePlayerCar));
        foreach (var name in "NitroBottle CamFreeViewScriptBus CamFreeViewScriptCar MyVehicleCamera PlayersHolder ExitVehicleButton VehicleEngine VehicleExit Driver ControlsF35 CameraViewBehind FrontLeftWheel FrontRightWheel".Split(' '))
            Make(name, true);
        Find("VehicleExit").transform.position = new Vector3(5f, 0f, 2f);
        Make("MainCamera", true, typeof(CameraControl)).GetComponent<CameraControl>().views = new[] { Find("CameraViewBehind"), Find("CameraViewTop") };
        foreach (var type in new[] { typeof(NitroBoostTrigger), typeof(RepairMenuTrigger), typeof(ReviewButtonTrigger), typeof(VehicleExitF35), typeof(TurnLeftButtonGUI), typeof(MyMainMenu), typeof(TestButtonGUI), typeof(Pickup) })
            Make(type.Name, true, type);
        Find("MyMainMenu").GetComponent<MyMainMenu>().SceneOne = "SceneOne";
        // As the Inspector would: a texture field gets a blank texture named after the field, an
        // object field the object of the field's name (or that object's component of its type).
        foreach (var o in objects)
            foreach (var script in o.GetComponents(typeof(MonoBehaviour)))
                foreach (var field in script.GetType().GetFields())
                    if (field.FieldType == typeof(Texture2D)) field.SetValue(script, new Texture2D { name = field.Name });
                    else if (Find(field.Name) is GameObject target)
                        field.SetValue(script, field.FieldType == typeof(GameObject) ? target : target.GetComponent(field.FieldType));
        Send("Start");
    }

    // Made inactive before its scripts are added, so that building calls no OnEnable or OnDisable.
    static GameObject Make(string name, bool active, params Type[] scripts)
    {
        var o = new GameObject(name);
        o.SetActive(active);
        foreach (var type in scripts) o.AddComponent(type);
        objects.Add(o);
        return o;
    }

    static void Send(string message)
    {
        foreach (var o in objects.ToArray())
            if (o.activeSelf) o.SendMessage(message);
    }

    // One frame: Update on every active object, then FixedUpdate.
    static void Frame()
    {
        Send("Update");
        Send("FixedUpdate");
    }

    static float Number(string word) => float.Parse(word, NumberStyles.Float, CultureInfo.InvariantCulture);

    /// <summary>What the output shows of the scene, by object and property.</summary>
    public static Dictionary<string, string> Snapshot()
    {
        var state = new Dictionary<string, string>
        {
            ["CarMain.AxisH"] = CarMain.AxisH.ToString(CultureInfo.InvariantCulture),
            ["CarMain.AxisV"] = CarMain.AxisV.ToString(CultureInfo.InvariantCulture),
        };
        foreach (var o in objects)
        {
            state[o.name] = o.activeSelf ? "on" : "off";
            state[o.name + " position"] = o.transform.position.ToString();
            state[o.name + " angles"] = o.transform.localEulerAngles.ToString();
            foreach (var component in o.GetComponents(typeof(Component)))
                switch (component)
                {
                    case GUITexture button:
                        state[o.name + " rectangle"] = button.pixelInset.ToString();
                        state[o.name + " texture"] = button.texture?.name ?? "none";
                        break;
                    case Renderer renderer: state[o.name + " colour"] = renderer.material.color.ToString(); break;
                    case Rigidbody body: state[o.name + " velocity"] = body.velocity.ToString(); break;
                    case CarDamage damage: state[o.name + " damage"] = damage.damage.ToString("F1", CultureInfo.InvariantCulture); break;
                }
        }
        return state;
    }

    /// <summary>Runs one command as one frame and returns what it printed.</summary>
    public static List<string> Run(string line)
    {
        var before = Snapshot();
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        GUI.drawn.Clear();
        try
        {
            switch (words[0])
            {
                case "touch":
                    for (var i = 1; i < words.Length; i += 3)
                        Input.touches.Add(new Touch { fingerId = i / 3, phase = Enum.Parse<TouchPhase>(words[i], true), position = new Vector2(Number(words[i + 1]), Number(words[i + 2])) });
                    Frame();
                    break;
                case "click":
                    GUI.click = new Vector2(Number(words[1]), Number(words[2]));
                    Send("OnGUI");
                    break;
                case "key":
                    Input.keysDown.Add(words[1]);
                    Send("OnGUI");
                    break;
                case "enter":
                case "exit":
                    var zone = Find(words[1]);
                    if (zone is null) return new List<string> { "no object named " + words[1] };
                    var other = new GameObject("Collider") { tag = words[2] }.AddComponent<Collider>();
                    zone.SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", other);
                    break;
                case "crash":
                    Find("CarRed").SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(0f, 0f, Number(words[1])) });
                    break;
                case "wait":
                    for (var left = Number(words[1]); left > 0f; left -= Time.deltaTime) Frame();
                    break;
                default:
                    return new List<string> { "cannot read: " + line };
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
        {
            return new List<string> { "cannot read: " + line };
        }
        finally
        {
            Input.touches.Clear();
            Input.keysDown.Clear();
            GUI.click = null;
        }
        var output = Snapshot().Where(pair => before[pair.Key] != pair.Value).Select(pair => $"{pair.Key}: {before[pair.Key]} -> {pair.Value}").ToList();
        output.AddRange(Application.requested);
        Application.requested.Clear();
        output.AddRange(GUI.drawn.Select(button => $"button \"{button.text}\" at {button.rect}"));
        return output;
    }
}
