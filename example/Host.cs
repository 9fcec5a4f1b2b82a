// The host: stands in for the player program that the engine would be. It registers the scenes,
// opens one, reads a command a line and runs a frame after each (see README.md).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Host
{
    /// <summary>
    /// Every answer, scene name, listing and caught error message is written here; errors from
    /// scripts go to standard error instead.
    /// </summary>
    readonly TextWriter output;
    /// <summary>
    /// The object that last got OnMouseDown; release sends OnMouseUp to it, not to whatever is
    /// under the pointer.
    /// </summary>
    GameObject pressed;

    public bool Ended { get; private set; }

    public Host(TextWriter output, string scene = "Splash")
    {
        // Parsing and printing use '.' for decimals whatever the machine's locale, so "press Play
        // 1.5 2" and printed positions read the same everywhere.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        this.output = output;
        // The order matters: Reset empties the registry and stored prefs, Register fills it, and
        // only then can Open look a scene up. An unknown name throws here, outside Run's catch.
        Engine.Reset();
        Scenes.Register();
        Open(scene);
    }

    public static void Main(string[] args)
    {
        var host = new Host(Console.Out, args.Length > 0 ? args[0] : "Splash");
        string line;
        // Stops at the end of input or once a frame has set Ended.
        while (!host.Ended && (line = Console.ReadLine()) != null)
            host.Run(line);
    }

    public void Run(string line)
    {
        // Repeated spaces give no empty words, so "drag  3 4" still has three words.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines starting with # change nothing and run no frame.
        if (Ended || words.Length == 0 || words[0].StartsWith("#"))
            return;
        try
        {
            // A command that throws prints its message and runs no frame. Examples are a missing
            // argument, a number that won't parse, or an unknown object. Any change it made before
            // throwing stays.
            if (Command(words))
                Frame();
        }
        catch (Exception e)
        {
            output.WriteLine(e.Message);
        }
    }

    /// <summary>Carries out one command; false where it runs its own frames.</summary>
    bool Command(string[] words)
    {
        switch (words[0])
        {
            case "press":
                GameObject target = Find(words[1]);
                // The pointer moves before OnMouseDown, so the script reads the new position. An
                // inactive target still moves it, keeps the old pressed object and still gets a
                // frame.
                Engine.SetPointer(float.Parse(words[2]), float.Parse(words[3]));
                if (!target.activeInHierarchy)
                    output.WriteLine(words[1] + " is inactive");
                else
                    Engine.Send(pressed = target, "OnMouseDown");
                return true;
            case "drag":
                Engine.SetPointer(float.Parse(words[1]), float.Parse(words[2]));
                return true;
            case "release":
                if (pressed)
                    Engine.Send(pressed, "OnMouseUp");
                // Cleared even when nothing was pressed, so a second release sends nothing.
                pressed = null;
                return true;
            case "hit":
                Hit(Find(words[1]));
                return true;
            case "wait":
                // Seconds become whole frames by rounding; with a 0.02 s frame, "wait 1" runs 50.
                // The loop stops early once the game quits. It returns false so Run adds no frame
                // of its own.
                for (int frames = (int)Math.Round(float.Parse(words[1]) / Time.deltaTime); frames > 0 && !Ended; frames--)
                    Frame();
                return false;
            // Only escape is known; any other key falls to the default and is reported as unknown.
            case "key" when words[1] == "escape":
                Engine.PressKey(KeyCode.Escape);
                return true;
            case "load":
                // The scene is rebuilt at once, then Run still runs one frame in it.
                Open(words[1]);
                return true;
            case "show":
                // With no name, every object of the open scene is listed, children included, since
                // children are in the same list.
                foreach (GameObject shown in words.Length > 1 ? new[] { Find(words[1]) } : Engine.Objects.ToArray())
                    Show(shown);
                return true;
            case "prefs":
                foreach (var pref in Engine.Prefs)
                    output.WriteLine(pref.Key + " = " + pref.Value);
                return true;
            default:
                throw new ArgumentException("unknown command " + words[0]);
        }
    }

    void Open(string scene)
    {
        Engine.LoadScene(scene);
        output.WriteLine("scene " + scene);
    }

    static GameObject Find(string name)
    {
        // A missing object becomes an exception, which Run prints instead of running a frame.
        return Engine.Find(name) ?? throw new ArgumentException("no object " + name);
    }

    /// <summary>The arrow launched last touches the target, which gets both of the engine's contact messages.</summary>
    void Hit(GameObject target)
    {
        // LastLaunched is set by a Rigidbody2D force and cleared on each scene load.
        GameObject arrow = Engine.LastLaunched;
        Collider2D collider = arrow ? arrow.GetComponent<Collider2D>() : null;
        if (!collider)
        {
            output.WriteLine("no launched arrow with a collider");
            return;
        }
        // The collision message goes first, then the trigger message, whether or not the target
        // has a collider of its own.
        Engine.Send(target, "OnCollisionEnter2D", new Collision2D(arrow));
        Engine.Send(target, "OnTriggerEnter2D", collider);
    }

    void Frame()
    {
        string loaded = Engine.RunFrame();
        if (loaded != null)
            output.WriteLine("scene " + loaded);
        // Checked after the scene-load line, so a frame that both loads and quits prints "scene"
        // before "quit".
        if (Engine.QuitRequested)
        {
            output.WriteLine("quit");
            Ended = true;
        }
    }

    void Show(GameObject shown)
    {
        string path = shown.name;
        // Walks up the parents to build "Table3/Zone5", the same form Find takes.
        for (Transform parent = shown.transform.parent; parent; parent = parent.parent)
            path = parent.gameObject.name + "/" + path;
        output.WriteLine(path + (shown.activeInHierarchy ? " active " : " inactive ") + shown.transform.position);
        foreach (Component component in shown.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            // Only public instance fields of primitive, string or Vector2 type are listed.
            // References to objects and arrays are left out, so a script may print just its name.
            var fields = component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)
                .Where(f => f.FieldType.IsPrimitive || f.FieldType == typeof(string) || f.FieldType == typeof(Vector2))
                .Select(f => f.Name + "=" + f.GetValue(component));
            if (component is Renderer renderer)
                fields = fields.Append("color=" + renderer.material.color);
            output.WriteLine("  " + component.GetType().Name + " " + string.Join(" ", fields));
        }
    }
}
