// The start's scenes, built in code out of the game's components, with their serialized fields set as a scene
// file would: by reflection where the field is private, as the engine's loader does.
using System;
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public partial class Game
{
    /// <summary>
    /// Runs from the constructor and, through Engine.BuildScene, after a loaded scene's old objects
    /// are removed. wired and hovered are cleared because they point at those objects. A name
    /// matching no case exactly prints the scene line and builds nothing.
    /// </summary>
    void Build(string scene)
    {
        Scene = scene;
        wired.Clear();
        hovered = null;
        Console.WriteLine($"scene {scene}");
        switch (scene)
        {
            case "StartMenu":
                StartMenu();
                break;
            case "SlidePuzzle":
                SlidePuzzleScene();
                break;
            case "Main scnee 1":
                Room();
                break;
            case "CREDITS":
                Add<CustsceneTImer>(Make("Credits"), ("MaxTimer", 10f), ("SceneTOgOTO", "StartMenu"));
                break;
        }
    }

    static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, string tag = "Untagged", bool shown = true)
    {
        // The parent is set before the position, and the position setter subtracts the parent's
        // world position, so x and y are world coordinates. For example, Dial made under Phone at
        // (200, -100) with (200, -100) ends at local (0, 0).
        var made = new GameObject(name) { tag = tag };
        made.transform.parent = parent?.transform;
        made.transform.position = new Vector3(x, y, 0);
        // An object made hidden gets no Awake from components added while it is inactive, and the
        // frame step skips its scripts.
        made.SetActive(shown);
        return made;
    }

    static void Set(object component, string field, object value) =>
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);

    static T Add<T>(GameObject target, params (string field, object value)[] fields) where T : Component, new()
    {
        // AddComponent calls Awake before the fields below are set, so Awake sees defaults, while
        // Start, run in the first frame, sees the values given here.
        var component = target.AddComponent<T>();
        foreach (var (field, value) in fields)
            Set(component, field, value);
        return component;
    }

    void Wire(GameObject button, Component script, string method)
    {
        button.AddComponent<Button>();
        // The method must return void and take no parameters, or CreateDelegate throws.
        wired[button] = (Action)Delegate.CreateDelegate(typeof(Action), script, method);
    }

    /// <summary>
    /// length, in seconds, is how long isPlaying stays true after Play.
    /// </summary>
    static AudioClip Clip(string name, float length) => new AudioClip { name = name, length = length };

    void StartMenu()
    {
        var start = Make("Start", y: 50);
        var buttons = Add<StartButtons>(start, ("SceneToGoTo", "SlidePuzzle"));
        Wire(start, buttons, "StartButton");
        Wire(Make("Quit", y: -50), buttons, "QuitButton");
        var title = Make("Title");
        // A RectTransform replaces the object's transform with a fresh one at the origin, so the
        // title's position is set only after it.
        title.AddComponent<RectTransform>();
        title.transform.position = new Vector3(0, 200, 0);
        Add<RotateWobble>(title, ("RotateSpeed", 2f), ("AngleSpeed", 0.5f));
        var music = Make("Music");
        Add<dontkill>(music);
        Add<AudioSource>(music).clip = Clip("title theme", 120);
    }

    /// <summary>All nine pieces start at the top-left cell, as SlidePuzzle.Start expects.</summary>
    void SlidePuzzleScene()
    {
        var puzzleObject = Make("Puzzle");
        var puzzle = Add<SlidePuzzle>(puzzleObject, ("puzlePieceOrder", new[] { "1", "4", "2", "3", "5", "X", "6", "7", "8" }));
        for (int i = 1; i <= 9; i++)
        {
            // Each piece is a child of Puzzle: Blank, then Tile1 to Tile8, bound by number to
            // fields piece1 to piece9 and to methods onClickSlide1 to onClickSlide9.
            var piece = Make(i == 1 ? "Blank" : "Tile" + (i - 1), puzzleObject, 100, 600);
            Set(puzzle, "piece" + i, piece);
            Wire(piece, puzzle, "onClickSlide" + i);
        }
    }

    void Room()
    {
        // Tagged MainCamera so Camera.main finds it. ScreenToWorldPoint adds its x and y, so
        // moving the camera moves where screen points land.
        var camera = Make("Camera", tag: "MainCamera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        var hud = Make("HUD");
        Add<PinObject>(hud);
        var arrows = Make("Arrows", hud);
        Add<MovementLimit>(arrows, ("MoveSpeed1", 100f), ("MinPos1", new Vector2(-200, -100)), ("MaxPos1", new Vector2(200, 100)));
        string[] arrowNames = { "ArrowLeft", "ArrowRight", "ArrowUp", "ArrowDown" };
        for (int i = 0; i < 4; i++)
            Add<Movementtest>(Make(arrowNames[i], arrows), ("Camera", camera), ("ButtonDirec", i));

        var hoverText = Make("HoverText", hud, 0, 200);
        hoverText.AddComponent<Text>();
        Add<WindowChanger>(Make("Door", x: 350), ("hoverText", "Go through the door"), ("CamPos", new Vector2(2000, 0)), ("textDisplay", hoverText));
        Add<WindowChanger>(Make("Back", x: 2000, y: -200), ("hoverText", "Go back"), ("BackButton", true), ("textDisplay", hoverText));
        // A prefab stays out of Engine.Objects, so this FlowFadeIn never gets Awake, Start or
        // Update. Only copies made by Instantiate run, with the fields copied and Start run anew.
        var fade = Engine.Prefab("Fade");
        Add<FlowFadeIn>(fade, ("MaxDestroyTimer", 2f), ("Movespeed", 400f));
        // A child of the camera at world (0, 400), so it follows the camera's moves.
        Add<FlowSpawner>(Make("Flow Spawner", camera, 0, 400, "Flow Spawner"), ("Fadein", fade));

        var dialogue = Make("Dialogue", hud, tag: "Text stuff");
        // Hidden, so DialogueText and Next are inactive in the hierarchy, and Next refuses clicks
        // until the box is shown.
        var box = Make("DialogueBox", dialogue, 0, -150, shown: false);
        var lines = new List<string> { "Where am I?", "The door is locked from the outside.", "Someone left a tablet here.",
            "Maybe the phone still works.", "..." };
        var talk = Add<DialogueTest>(dialogue, ("Dialogue", lines), ("textMeshProUGUI", Make("DialogueText", box).AddComponent<TextMeshProUGUI>()),
            ("CurrentDialogueSet", -1), ("TextObject", box));
        Wire(Make("Next", box), talk, "AdvanceDialogue");
        Add<ActivateText>(Make("Intro"), ("TextState", 0));

        // Objects are added in this order, which is the order in which scripts get Start and
        // Update. Phone also sets the dial field.
        Tablet(hud);
        Phone();
        Inventory(hud);

        // Resume and ToTitle sit inside the hidden menu, so they take clicks only once
        // PauseButton's script shows it.
        var menu = Make("PauseMenu", hud, shown: false);
        var pausing = Add<Pausing>(Make("Pause", hud), ("PauseObject", menu));
        Wire(Make("PauseButton", hud, 350, 250), pausing, "PauseGame");
        Wire(Make("Resume", menu), pausing, "UnpauseGame");
        Wire(Make("ToTitle", menu), pausing, "TitleMenu");

        var drawer = Make("Drawer", x: -100, y: -150);
        Add<Lock>(drawer);
        Add<enableDIsablescripts>(drawer, ("TargetObject", Make("DrawerOpen", drawer, -100, -150, shown: false)), ("OnClick", true));
        var key = Make("DrawerKey", x: 150, y: 80);
        key.AddComponent<SpriteRenderer>();
        key.AddComponent<AudioSource>().clip = Clip("key turns", 1);
        // lockKeyPrefab gets the scene's Drawer object itself.
        Add<LockKey>(key, ("lockKeyPrefab", drawer));
        // LampLight is top-level, not a child of Lamp, so its shown state does not depend on
        // Lamp's.
        Add<enableDIsablescripts>(Make("Lamp", x: -250, y: 50), ("TargetObject", Make("LampLight", x: -250, y: 80, shown: false)));
        var poster = Make("Poster", x: 100, y: 100);
        // Safe starts hidden at the poster's own world spot, and the poster is its own
        // objectToDisable.
        Add<exchange>(poster, ("objectToDisable", poster), ("objectToEnable", Make("Safe", x: 100, y: 100, shown: false)));

        var nessie = Make("Nessie", x: -150, y: 150);
        nessie.AddComponent<SpriteRenderer>();
        Add<NessieEasterEgg>(nessie, ("MaxTimer", 5f), ("ShowNumber", 7f));
        var stone = Make("Stone", x: -100, y: 120);
        Add<spalash>(stone, ("waterSplashEffect", Make("Splash", x: -100, y: 120, shown: false)), ("splashSound", Clip("splash", 1)),
            ("objectToDisable", stone));
        Add<WobbleWobble>(Make("Cloud", x: 0, y: 300), ("Movement", true), ("angularSpeed", 2f), ("circleRad", 20f));
    }

    /// <summary>The iPad, on the HUD: power button, keypad, apps and call screens, and the tablet that shows it again.</summary>
    void Tablet(GameObject hud)
    {
        // The three screens start hidden while PowerButton is shown, so at first only the power
        // button and QuitIpad take clicks under this object.
        var ipad = Make("iPad", hud, tag: "IPAD");
        var password = Make("PasswordScreen", ipad, shown: false);
        var appScreen = Make("AppScreen", ipad, shown: false);
        var call = Make("CallScreen", ipad, shown: false);
        var power = Make("PowerButton", ipad, 0, -200);
        var controller = Add<Ipadcontroller>(ipad, ("AppScreen", appScreen), ("PasswordScreen", password), ("CallScreen", call), ("OnButton", power));
        Wire(power, Add<Ipad>(power, ("app", apps.Off)), "OnMouseButton");
        var keypad = Make("Keypad", password, 0, 150);
        keypad.AddComponent<TextMeshProUGUI>();
        keypad.AddComponent<AudioSource>();
        // KeyCode here is the game's script class: Add requires a Component, so it cannot be the
        // UnityEngine.KeyCode enum.
        var code = Add<KeyCode>(keypad, ("CodCorrectCode", "1904"), ("UseIpad", true),
            ("cliphold", new List<AudioClip> { Clip("wrong code", 1), Clip("unlocked", 1) }));
        for (int i = 0; i < 10; i++)
        {
            // The keys, like the keypad, are children of the hidden password screen. Each gets its
            // digit and the shared KeyCode script.
            var key = Make("Key" + i, password);
            key.AddComponent<AudioSource>().clip = Clip("key beep", 0.1f);
            Wire(key, Add<KeyButton>(key, ("KeyId", i), ("KeyCode", code)), "SendKeyId");
        }
        var callButton = Make("CallButton", appScreen);
        Wire(callButton, Add<enableCall>(callButton, ("call", call), ("appScreen", appScreen), ("PDA", ipad)), "EnableCall");
        Wire(Make("QuitIpad", ipad, 150, 200), controller, "QuitIPAD");
        Add<exchange>(Make("Tablet", x: -300, y: -100), ("objectToEnable", ipad));
    }

    /// <summary>The rotary phone: the dial, its light and text, ten number zones and the send button.</summary>
    void Phone()
    {
        var phone = Make("Phone", x: 200, y: -100);
        // Stored so touch and untouch reach it.
        dial = Make("Dial", phone, 200, -100);
        dial.AddComponent<AudioSource>().clip = Clip("wrong number", 1);
        var light = Make("DialLight", phone, 200, -40);
        var off = new Sprite { name = "light off" };
        // The same sprite object is the light's image and the script's off field.
        light.AddComponent<Image>().sprite = off;
        var script = Add<DIal>(dial, ("off", off), ("on", new Sprite { name = "light on" }), ("lightObject", light),
            ("THETEXT", Make("DialText", phone, 200, -20).AddComponent<TextMeshProUGUI>()), ("ScenetogoTo", "CREDITS"));
        for (int i = 0; i < 10; i++)
        {
            // With no x or y given, and Make taking world coordinates, the ten zones sit at the
            // world origin, local (-200, 100) under the phone.
            var zone = Make("Dial" + i, phone, tag: "DialNumbers");
            zone.AddComponent<SpriteRenderer>();
            zone.AddComponent<Collider2D>();
            Add<DialHitBox>(zone, ("numberID", i));
        }
        Wire(Make("DialSend", phone, 260, -160), script, "SendNumber");
    }

    /// <summary>The hotbar's seven slots on the HUD, and two items, each with its button.</summary>
    void Inventory(GameObject hud)
    {
        var hotbar = Add<Hotbar>(Make("Hotbar", hud));
        for (int i = 1; i <= 7; i++)
        {
            // x = -350 + 100·i runs from -250 for Slot1 to 350 for Slot7, all at y -250. Fields
            // slot_i and methods slot_i_Clicked match by number.
            var slot = Make("Slot" + i, hotbar.gameObject, -350 + 100 * i, -250);
            Set(hotbar, "slot_" + i, slot);
            Wire(slot, hotbar, $"slot_{i}_Clicked");
        }
        foreach (var (name, x) in new[] { ("Shell", -150f), ("Coin", 50f) })
        {
            var item = Make(name, x: x, y: -50);
            var button = Make(name + "Button", item, x, -50);
            var script = Add<Item>(item, ("fullObjectItem", item), ("thePlayerHotbar", hotbar));
            Wire(button, script, "OnClick");
            // Wire has already added the Button, so GetComponent finds it here. Before Wire it
            // would return null.
            script.itemCanvas = button.GetComponent<Button>();
        }
    }
}
