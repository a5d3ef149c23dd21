// The start: does the engine's part for the game's scripts. It builds the scenes (Scenes.cs), runs the frames
// and turns the commands typed on stdin, one a line, into input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public partial class Game
{
    const float Frame = 0.02f;
    /// <summary>The method that the scene wires to each UI button; it runs on the release.</summary>
    readonly Dictionary<GameObject, Action> wired = new Dictionary<GameObject, Action>();
    /// <summary>
    /// The object last sent OnMouseEnter. Run sends it OnMouseOver every frame while it is active,
    /// and Build clears it because it belongs to the old scene.
    /// </summary>
    GameObject hovered;
    /// <summary>
    /// The phone's dial, set only when Phone builds it. Touch and untouch send their trigger
    /// messages to its scripts, not to the zone named.
    /// </summary>
    GameObject dial;
    public string Scene { get; private set; }

    public Game(string scene = "StartMenu")
    {
        // Reset comes first because it empties Engine.Objects, which would drop anything built
        // before it. The hook is set before the first build, so a later LoadScene reaches Build at
        // the end of its frame.
        Engine.Reset();
        Engine.BuildScene = Build;
        Build(scene);
    }

    public static void Main()
    {
        var game = new Game();
        for (string line; !Engine.HasQuit && (line = Console.ReadLine()) != null;)
            game.Do(line);
        // HasQuit is set only by a script calling Application.Quit, so "quit" is not printed when
        // stdin simply runs out.
        if (Engine.HasQuit)
            Console.WriteLine("quit");
    }

    /// <summary>An object of the running scene, an active one first.</summary>
    public GameObject Find(string name) =>
        Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? Engine.Objects.FirstOrDefault(o => o.name == name);

    public void Do(string line)
    {
        // Runs of spaces count as one, and the name is the remaining words rejoined with single
        // spaces, so names such as "Flow Spawner" can be typed.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        var name = string.Join(" ", words.Skip(1));
        try
        {
            switch (words[0])
            {
                case "click":
                    Click(name);
                    break;
                case "hover":
                    Hover(Target(name));
                    break;
                case "leave":
                    var left = Target(name);
                    if (left == null)
                        break;
                    Engine.Post(() => Engine.Send(left, "OnMouseExit"));
                    // Leaving an object other than the hovered one sends it OnMouseExit but keeps
                    // the current hover.
                    hovered = hovered == left ? null : hovered;
                    Run(1);
                    break;
                case "touch":
                case "untouch":
                    var zone = Target(name);
                    if (zone == null)
                        break;
                    var message = words[0] == "touch" ? "OnTriggerEnter2D" : "OnTriggerExit2D";
                    // The zone's Collider2D is the argument the dial's trigger methods receive.
                    Engine.Post(() => Engine.Send(dial, message, zone.GetComponent<Collider2D>()));
                    Run(1);
                    break;
                case "send":
                    // The last word is the method and the words before it are the object: "send
                    // Dialogue AdvanceDialogue" calls AdvanceDialogue on every script of Dialogue,
                    // enabled or not.
                    var receiver = Target(string.Join(" ", words.Skip(1).SkipLast(1)));
                    if (receiver == null)
                        break;
                    Engine.Post(() => receiver.SendMessage(words[^1]));
                    Run(1);
                    break;
                case "mouse":
                    // Unlike mouseDown and keyDown, the pointer is not cleared at the end of a
                    // frame, so it holds until the next mouse command.
                    Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
                    Run(1);
                    break;
                case "key":
                    // Lowercased because GetKeyDown(KeyCode.Escape) compares with "escape".
                    Input.keyDown = words[1].ToLowerInvariant();
                    Run(1);
                    break;
                case "wait":
                    // "wait 0.5" gives 0.5 / 0.02 = 25 frames. A wait under half a frame rounds to
                    // 0 and runs nothing.
                    Run((int)Math.Round(Number(words[1]) / Frame));
                    break;
                case "show":
                    var shown = Find(name);
                    Console.WriteLine(shown == null ? $"there is no {name}" : Describe(shown));
                    break;
                default:
                    Console.WriteLine($"unknown command {words[0]}");
                    break;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
            // Only a missing word or an unparsable number lands here. Exceptions thrown by scripts
            // inside a frame are already written out by the engine.
            Console.WriteLine($"cannot read: {line}");
        }
    }

    /// <summary>
    /// With the invariant culture, "0.5" parses under any locale and "0,5" throws FormatException.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>Only objects that are active in the hierarchy take clicks and hovers.</summary>
    GameObject Target(string name)
    {
        // Find returns a hidden object only when no active one has the name, and it is then
        // refused here.
        var target = Find(name);
        if (target != null && target.activeInHierarchy)
            return target;
        Console.WriteLine(target == null ? $"there is no {name}" : $"{name} is hidden");
        return null;
    }

    /// <summary>Presses on name (or on empty space) and releases 0.1 s later, when a UI button fires; then one frame more.</summary>
    void Click(string name)
    {
        // An empty name presses on empty space: no OnMouseDown goes out, but scripts polling
        // GetMouseButtonDown still see the press.
        var target = name == "" ? null : Target(name);
        if (target == null && name != "")
            return;
        if (target != null)
            Engine.Post(() => Engine.Send(target, "OnMouseDown"));
        // The frame step clears this at its end, so GetMouseButtonDown holds only in the first of
        // the five frames, the frame in which OnMouseDown also arrives.
        Input.mouseDown = true;
        Run(5);
        if (target != null && wired.TryGetValue(target, out var onClick))
            Engine.Post(() =>
            {
                // Skips the click if the button was destroyed or hidden during the press.
                if (Engine.Objects.Contains(target) && target.activeInHierarchy)
                    onClick();
            });
        // The first of these frames runs the wired action. The second gives its effects a frame of
        // Update, including Start on objects that a scene load at the end of the first frame
        // built.
        Run(2);
    }

    void Hover(GameObject target)
    {
        if (target == null)
            return;
        // Copied into a local because posted actions run later, when hovered already names the new
        // target. Hovering the same object twice sends it OnMouseExit, then OnMouseEnter.
        var previous = hovered;
        if (previous != null)
            Engine.Post(() => Engine.Send(previous, "OnMouseExit"));
        Engine.Post(() => Engine.Send(target, "OnMouseEnter"));
        hovered = target;
        Run(1);
    }

    /// <summary>Runs frames; the hovered object gets OnMouseOver in each.</summary>
    void Run(int frames)
    {
        for (int i = 0; i < frames && !Engine.HasQuit; i++)
        {
            // Copied each frame so every posted OnMouseOver goes to the object hovered when it was
            // posted.
            var over = hovered;
            if (over != null && over.activeInHierarchy)
                Engine.Post(() => Engine.Send(over, "OnMouseOver"));
            Engine.Step(Frame);
        }
    }

    /// <summary>What the screen shows of an object.</summary>
    static string Describe(GameObject target)
    {
        var at = target.transform.position;
        var text = $"{target.name}: {(target.activeInHierarchy ? "shown" : "hidden")} at ({N(at.x)}, {N(at.y)}, {N(at.z)}), " +
            $"z rotation {N(target.transform.rotation.eulerAngles.z)}";
        // A Text component's text wins over a TextMeshProUGUI's when an object has both.
        var words = target.GetComponent<Text>()?.text ?? target.GetComponent<TextMeshProUGUI>()?.text;
        if (words != null)
            text += $", text \"{words}\"";
        var sprite = target.GetComponent<SpriteRenderer>();
        if (sprite != null)
            text += sprite.enabled ? ", sprite drawn" : ", sprite not drawn";
        var image = target.GetComponent<Image>();
        if (image?.sprite != null)
            text += $", sprite {image.sprite.name}";
        return text;
    }

    /// <summary>
    /// Up to two decimals, trailing zeros dropped: 200 gives "200", 1.5 gives "1.5", 1.234 gives
    /// "1.23".
    /// </summary>
    static string N(float f) => f.ToString("0.##", CultureInfo.InvariantCulture);
}
