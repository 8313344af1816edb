/*
 * Starts the game from typed options and then turns each typed command into a UI event or
 * simulated pointer and key input. Start applies --seed and --screen, registers the scene builders
 * and runs frames until the first scene has finished loading. Command splits a line into a verb,
 * an object name and a rest. It finds the named component, checks it with Usable, acts on it and
 * then always runs one more frame. Step clears the one-frame input flags after every frame.
 * pointerEvents is filled by the duel scene's builder and read only by press and release.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part: builds the scenes, runs the frame loop and turns typed commands into input,
/// clicks and other UI events.
/// </summary>
public static class Host
{
    /// <summary>The press and release events of the duel's buttons, as the scene's pointer triggers.</summary>
    public static readonly Dictionary<GameObject, (UnityEvent down, UnityEvent up)> pointerEvents = new Dictionary<GameObject, (UnityEvent, UnityEvent)>();

    /// <summary>Options: --seed N, --screen WIDTHxHEIGHT. Every start opens 1.Inicio.</summary>
    public static void Start(string[] args) => Start(args, "1.Inicio");

    /// <summary>Starts at the caller's first scene; only a test's own call picks another than 1.Inicio.</summary>
    public static void Start(string[] args, string first)
    {
        // Options are read in pairs, and a trailing option without a value is ignored; for example
        // "--screen 1080x1920" sets width 1080 and height 1920, while a malformed number makes
        // int.Parse throw.
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--seed") UnityEngine.Random.InitState(int.Parse(args[i + 1]));
            else if (args[i] == "--screen")
            {
                string[] size = args[i + 1].Split('x');
                Screen.width = int.Parse(size[0]);
                Screen.height = int.Parse(size[1]);
            }
        }
        Scenes.Register();
        Engine.Start(first);
        // The do-while runs at least one frame and keeps stepping while a load is pending, so the
        // first scene exists before the first command.
        do Step(); while (Engine.SceneLoadPending);
    }

    static void Step()
    {
        Engine.Frame();
        // Down, up and keys last exactly one frame, while mouseHeld stays set until a command
        // clears it.
        Input.mouseDown = Input.mouseUp = false;
        Input.keys.Clear();
    }

    public static void Command(string line)
    {
        // The split keeps at most three parts, so the rest can hold spaces: "type Name hello
        // world" types "hello world".
        string[] w = line.Trim().Split(' ', 3);
        string name = w.Length > 1 ? w[1] : "";
        switch (w[0])
        {
            case "click":
                // The optional third word is a 1-based match count, so "click Next 2" clicks the
                // second active Next button.
                Button button = Find<Button>(name, w.Length > 2 ? int.Parse(w[2]) : 1);
                if (Usable(button, name)) button.onClick.Invoke();
                break;
            case "toggle":
                Toggle toggle = Find<Toggle>(name);
                if (Usable(toggle, name)) toggle.isOn = !toggle.isOn;
                break;
            case "type":
                InputField field = Find<InputField>(name);
                if (Usable(field, name)) field.text = w.Length > 2 ? w[2] : "";
                break;
            case "choose":
                Dropdown dropdown = Find<Dropdown>(name);
                // A missing index becomes -1, which fails the range check below.
                int index = w.Length > 2 ? int.Parse(w[2]) : -1;
                if (Usable(dropdown, name) && index >= 0 && index < dropdown.options.Count)
                {
                    dropdown.value = index;
                    dropdown.captionText.text = dropdown.options[index].text;
                    dropdown.onValueChanged.Invoke(index);
                }
                else if (dropdown) Console.WriteLine(name + " has no option " + index);
                break;
            case "press":
            case "release":
                Button held = Find<Button>(name);
                // A button with no entry in pointerEvents is silently ignored.
                if (Usable(held, name) && pointerEvents.TryGetValue(held.gameObject, out var events))
                    (w[0] == "press" ? events.down : events.up).Invoke();
                break;
            case "swipe":
                // Starts at (540, 960), holds for one frame and moves 300 left for "left" or 300
                // right for any other word; the final Step below delivers mouseUp.
                Input.mousePosition = new Vector3(540, 960, 0);
                Input.mouseDown = Input.mouseHeld = true;
                Step();
                Input.mousePosition += new Vector3(name == "left" ? -300 : 300, 0, 0);
                Step();
                Input.mouseHeld = false;
                Input.mouseUp = true;
                break;
            case "key":
                if (name == "escape") Input.keys.Add(KeyCode.Escape);
                break;
            case "wait":
                // Seconds become frames at 60 per second, and the loop starts at 1 because the
                // Step after the switch adds the last frame: "wait 0.5" gives 29 frames here plus
                // 1. The invariant culture makes "0.5" parse the same in every locale.
                int frames = (int)Math.Round(double.Parse(name, CultureInfo.InvariantCulture) * 60);
                for (int i = 1; i < frames; i++) Step();
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
        // Every command ends with one frame, unknown ones included.
        Step();
    }

    /// <summary>
    /// Objects with the right name but without a T are skipped before counting, and the result is
    /// null when there are fewer than nth matches.
    /// </summary>
    static T Find<T>(string name, int nth = 1) where T : Component =>
        Engine.Hierarchy(true).Where(go => go.name == name).Select(go => go.GetComponent<T>()).Where(c => c != null).Skip(nth - 1).FirstOrDefault();

    /// <summary>Says why an object cannot take the command: missing, locked, or its image takes no taps.</summary>
    static bool Usable(Selectable target, string name)
    {
        // The checks run in order: missing, then not interactable, then image not taking taps.
        // With no Image, ?. gives null, which is not equal to false, so the target passes.
        string why = target == null ? "no active " + name
            : !target.interactable ? name + " is not interactable"
            : target.GetComponent<Image>()?.raycastTarget == false ? name + " takes no taps" : null;
        if (why != null) Console.WriteLine(why);
        return why == null;
    }

    static void Show()
    {
        foreach (GameObject go in Engine.Hierarchy(true))
        {
            int depth = 0;
            // The depth counts ancestors, and each level adds two spaces of indent.
            for (Transform t = go.transform.parent; t != null; t = t.parent) depth++;
            var parts = new List<string> { new string(' ', 2 * depth) + go.name };
            // The position is printed only when it is not the origin.
            if (go.transform.position.magnitude > 0) parts.Add("at " + go.transform.position);
            foreach (Component c in go.GetComponents<Component>())
            {
                switch (c)
                {
                    // Newlines become " | " so each object stays on one output line.
                    case Text text: parts.Add((text.enabled ? "" : "hidden ") + "text=\"" + text.text.Replace("\n", " | ") + "\""); break;
                    case Image image: parts.Add("sprite=" + (image.sprite ? image.sprite.name : "none") + (image.raycastTarget ? "" : " no-taps")); break;
                    case Toggle toggle: parts.Add(toggle.isOn ? "on" : "off"); break;
                    case InputField field: parts.Add("input=\"" + field.text + "\""); break;
                    case GridLayoutGroup grid: parts.Add("spacing=" + grid.spacing); break;
                    case Animator animator when animator.state != "": parts.Add("anim=" + animator.state); break;
                    // The switch takes the first matching case, so a component caught above, such
                    // as a hidden Text, never reaches this disabled-Behaviour case.
                    case Behaviour b when !b.enabled: parts.Add(b.GetType().Name + " off"); break;
                }
                // This check sits outside the switch, so a locked Toggle reports both its state
                // and "locked".
                if (c is Selectable s && !s.interactable) parts.Add("locked");
            }
            Console.WriteLine(string.Join(" ", parts));
        }
    }
}
