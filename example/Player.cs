/*
 * Drives the game from text commands. Start boots the Menu scene and runs one frame. Each Run line
 * is trimmed, split on spaces and dispatched by its first word to helpers that look objects up by
 * name and put a message, method call or input state into Engine.Frame. Touches and keys are
 * filled for one frame and then cleared, while held buttons stay until freed, and waiting commands
 * stop early once Engine.Quitting is set. Bad arguments throw parse, index or cast exceptions,
 * which Run reports so the session goes on.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Runs the player's commands: each event comes in one frame of 1/60 s, between the fixed updates and
/// the updates, as Unity's input does.
/// </summary>
public class Player
{
    /// <summary>
    /// Mirrors Engine.Quitting; the input loop checks it before reading each line, so reading stops
    /// in the frame the game quits.
    /// </summary>
    public bool Ended => Engine.Quitting;

    public void Start()
    {
        // Boot gets Scenes.Build as the builder, so any scene name a script loads later is built
        // by the same switch; the extra frame lets the Menu scene run once before the first
        // command is read.
        Engine.Boot(Scenes.Build, "Menu");
        Engine.Frame();
    }

    public void Run(string line)
    {
        line = line.Trim();
        // Blank lines and lines starting with # do nothing, so a command file can hold comments.
        if (line.Length == 0 || line[0] == '#') return;
        // RemoveEmptyEntries makes a run of spaces count as one separator; the full line is still
        // passed on for commands whose last argument may itself hold spaces.
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            Command(w, line);
        }
        catch (Exception e) when (e is IndexOutOfRangeException or FormatException or ArgumentException or InvalidCastException or OverflowException)
        {
            // A missing word shows up as IndexOutOfRangeException from w[n], and a bad number as
            // FormatException or OverflowException. An unknown key name or an unconvertible value
            // shows up as ArgumentException or InvalidCastException; each is printed and the next
            // line is read.
            Console.WriteLine($"cannot read '{line}': {e.Message}");
        }
    }

    void Command(string[] w, string line)
    {
        switch (w[0])
        {
            case "frames": Frames(int.Parse(w[1])); break;
            // Seconds become frames at 60 per second and are rounded, e.g. wait 0.5 gives 30
            // frames and wait 0.01 gives Round(0.6) = 1 frame.
            case "wait": Frames((int)Math.Round(Number(w[1]) * 60)); break;
            // Both messages are sent inside the same frame, so the script sees the press and the
            // release together.
            case "click": Touch(w[1], g => { Engine.Send(g, "OnMouseDown"); Engine.Send(g, "OnMouseUp"); }); break;
            case "down": Touch(w[1], g => Engine.Send(g, "OnMouseDown")); break;
            case "up": Touch(w[1], g => Engine.Send(g, "OnMouseUp")); break;
            case "drag":
                // The mouse position is set before the frame so OnMouseDrag reads the new x and y,
                // and it keeps that value afterwards.
                Input.mousePosition = new Vector3(Number(w[2]), Number(w[3]), 0);
                Touch(w[1], g => Engine.Send(g, "OnMouseDrag"));
                break;
            case "swipe":
                // The Began frame, Round(seconds*60)-1 plain frames and the Ended frame put Began
                // and Ended Round(seconds*60) frames apart, e.g. 0.5 s gives 31 frames in all.
                Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(Number(w[1]), Number(w[2])) });
                Engine.Frame();
                Input.touches.Clear();
                // Frames does nothing for a count of zero or less, so 0.02 s rounds to 1 and puts
                // Ended in the frame right after Began.
                Frames((int)Math.Round(Number(w[5]) * 60) - 1);
                Input.touches.Add(new Touch { phase = TouchPhase.Ended, position = new Vector2(Number(w[3]), Number(w[4])) });
                Engine.Frame();
                Input.touches.Clear();
                break;
            // A held button stays in the set for every later frame until a matching free; key, in
            // contrast, lasts one frame.
            case "hold": Input.buttonsHeld.Add(w[1]); break;
            case "free": Input.buttonsHeld.Remove(w[1]); break;
            case "key":
                // Enum.Parse needs an exact KeyCode member name; the key counts as down for that
                // one frame only.
                Input.keysDown.Add(Enum.Parse<KeyCode>(w[1]));
                Engine.Frame();
                Input.keysDown.Clear();
                break;
            // Rest(line) is null when there is no third word, and Press then looks for a method
            // with no parameters.
            case "press": Press(w[1], Rest(line)); break;
            case "type":
                // Find is called without touch, so a field with no collider can still be typed
                // into, and the text is set inside the next frame.
                var field = Find(w[1])?.GetComponent<InputField>();
                if (field != null) Engine.Frame(() => field.text = Rest(line) ?? "");
                break;
            case "set": Set(w[1], w[2]); break;
            // Both objects come from Find with touch, so each has an enabled Collider2D for the
            // trigger commands to pass, while hit wraps the other object in a new Collision2D.
            case "hit": Contact(w[1], w[2], g => new Collision2D(g), "OnCollisionEnter2D"); break;
            case "enter": Contact(w[1], w[2], g => g.GetComponent<Collider2D>(), "OnTriggerEnter2D"); break;
            case "stay": Contact(w[1], w[2], g => g.GetComponent<Collider2D>(), "OnTriggerStay2D"); break;
            case "leave": Contact(w[1], w[2], g => g.GetComponent<Collider2D>(), "OnTriggerExit2D"); break;
            // With no name, show prints every root and its subtree; with a name, it prints each
            // object of that name without its children.
            case "show": Show(w.Length > 1 ? w[1] : null); break;
            case "prefs":
                // Keys are sorted so the listing keeps the same order between runs, and values
                // print in the invariant culture, so floats use a dot.
                foreach (var p in PlayerPrefs.All.OrderBy(p => p.Key))
                    Console.WriteLine($"{p.Key} = {Convert.ToString(p.Value, CultureInfo.InvariantCulture)}");
                break;
            case "quit": Application.Quit(); break;
            default: Console.WriteLine($"unknown command {w[0]}"); break;
        }
    }

    // What follows the first two words.
    static string Rest(string line) =>
        line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).ElementAtOrDefault(2);

    /// <summary>
    /// The invariant culture keeps the decimal separator a dot whatever the machine's locale.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static void Frames(int count)
    {
        // Stops as soon as a frame has set Engine.Quitting, so a long wait ends with the game.
        for (int i = 0; i < count && !Engine.Quitting; i++) Engine.Frame();
    }

    // An active object first, as GameObject.Find gives; else an inactive one of that name. The mouse and
    // contacts take only an active object with an enabled 2D collider.
    static GameObject Find(string name, bool touch = false)
    {
        var named = Engine.Objects.Where(g => g.name == name).ToList();
        // With touch there is no inactive fallback, so a hidden object or one without an enabled
        // collider cannot be clicked or touched.
        var g = touch ? named.FirstOrDefault(o => o.activeInHierarchy && o.GetComponent<Collider2D>() is { enabled: true })
            : named.FirstOrDefault(o => o.activeInHierarchy) ?? named.FirstOrDefault();
        // The message tells a name that matches nothing apart from one whose matches fail the
        // touch test; without touch, g is null only when no object has the name.
        if (g == null) Console.WriteLine(named.Count == 0 ? $"no object {name}" : $"no active {name} with an enabled collider");
        return g;
    }

    static void Touch(string name, Action<GameObject> action)
    {
        var g = Find(name, true);
        // The action runs inside Engine.Frame, so the message arrives during that frame and not
        // between frames.
        if (g != null) Engine.Frame(() => action(g));
    }

    static void Contact(string nameA, string nameB, Func<GameObject, object> with, string message)
    {
        // Both names are looked up, and both failures printed, before either is checked.
        GameObject a = Find(nameA, true), b = Find(nameB, true);
        if (a == null || b == null) return;
        Engine.Frame(() =>
        {
            // Each side gets the message with the other side's data, as Unity reports a contact to
            // both bodies.
            Engine.Send(a, message, with(b));
            Engine.Send(b, message, with(a));
        });
    }

    static void Press(string target, string argument)
    {
        // The last dot splits object from member, so object names may hold dots: Menu.Panel.Open
        // calls Open on Menu.Panel. With no dot, target[..-1] throws ArgumentOutOfRangeException,
        // which Run reports.
        int dot = target.LastIndexOf('.');
        var g = Find(target[..dot]);
        if (g == null) return;
        // The argument count picks the overload: zero with no argument, else one, whatever spaces
        // the argument holds.
        int count = argument == null ? 0 : 1;
        // Scripts are tried in component order, and the first whose type gives a public method
        // with that name and count wins.
        var (script, method) = g.GetComponents<MonoBehaviour>()
            .Select(s => (s, m: Engine.Method(s.GetType(), target[(dot + 1)..], count)))
            .FirstOrDefault(x => x.m is { IsPublic: true });
        if (script == null)
        {
            Console.WriteLine($"no script on {g.name} has a public method {target[(dot + 1)..]}");
            return;
        }
        // The argument text is converted to the parameter's type, e.g. "3" to int or "true" to
        // bool; text that cannot convert throws and Run reports it.
        var arguments = count == 0 ? null : new[] { Convert.ChangeType(argument, method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
        Engine.Frame(() => Engine.Call(script, method.Name, arguments));
    }

    static void Set(string target, string value)
    {
        int dot = target.LastIndexOf('.');
        var g = Find(target[..dot]);
        if (g == null) return;
        // GetField with only a name finds public fields alone, and the first script that has one
        // wins.
        var field = g.GetComponents<MonoBehaviour>().Select(s => (s, f: s.GetType().GetField(target[(dot + 1)..]))).FirstOrDefault(x => x.f != null);
        // The value is set at once, between frames, where press waits for a frame.
        if (field.f == null) Console.WriteLine($"no script on {g.name} has a public field {target[(dot + 1)..]}");
        else field.f.SetValue(field.s, Convert.ChangeType(value, field.f.FieldType, CultureInfo.InvariantCulture));
    }

    static void Show(string name)
    {
        Console.WriteLine("scene " + Engine.SceneName);
        // Roots are objects without a parent, and Describe walks down from each; with a name, Find
        // prints the message when nothing matches.
        if (name == null) foreach (var g in Engine.Objects.Where(g => g.transform.parent == null)) Describe(g, 0, true);
        else if (Find(name) != null) foreach (var g in Engine.Objects.Where(g => g.name == name)) Describe(g, 0, false);
        Console.WriteLine($"ads shown: {Advertisement.shown}");
    }

    // Name, tag, active, position, text, bar size, animator values and state, last sound.
    static void Describe(GameObject g, int depth, bool children)
    {
        // The position is cast to Vector2, so z is dropped.
        var line = $"{new string(' ', depth * 2)}{g.name} [{g.tag}] {(g.activeInHierarchy ? "active" : "inactive")} {(Vector2)g.transform.position}";
        if (g.GetComponent<Text>() is { } text) line += $" text \"{text.text}\"";
        if (g.GetComponent<InputField>() is { } input) line += $" text \"{input.text}\"";
        // Bars built by Scenes.Bar have a RectTransform, and their height is the value HeartManage
        // and HungerManage write.
        if (g.GetComponent<RectTransform>() is { } rect) line += $" size {rect.sizeDelta}";
        if (g.GetComponent<Animator>() is { } anim)
            line += $" animator {string.Join(" ", anim.Values.Select(v => $"{v.Key}={v.Value}"))} state \"{anim.state}\"";
        // The property pattern prints a sound only when lastPlayed is not null.
        if (g.GetComponent<AudioSource>() is { lastPlayed: { } clip }) line += " sound " + clip.name;
        Console.WriteLine(line);
        // Children are found by scanning all of Engine.Objects for this transform as parent, so
        // each level makes a full pass.
        if (children)
            foreach (var child in Engine.Objects.Where(c => c.transform.parent == g.transform)) Describe(child, depth + 1, true);
    }
}
