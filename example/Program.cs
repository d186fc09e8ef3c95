// The host's part, as the Unity player does it: registers the scenes, loads scene 0, then reads
// typed commands from standard input, one a line, until quit or the end of the input.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the game from text commands. Main sets UTF-8 output and calls Start, which registers the
/// scene builders, resets the engine with a prefs file and loads "Menu". It then hands each input
/// line to Run until a script sets Engine.QuitRequested, the input ends, or Run returns false. Run
/// splits the line into words and sends it to a helper. Key, Mouse and Swipe change the simulated
/// input between Engine frames, Click, Set, move and speed change objects directly, and show and
/// prefs print state. Find and Value serve several commands, and CommandError carries the messages
/// meant for the user.
/// </summary>
public static class Play
{
    public static void Main(string[] args)
    {
        // UTF-8 output lets label text and object names outside ASCII print intact whatever the
        // console's default encoding.
        Console.OutputEncoding = Encoding.UTF8;
        Start("player.prefs");
        Console.WriteLine("Scene " + Engine.LoadedScenes + ". Commands: frames N, click OBJECT METHOD [ARG], set OBJECT VALUE, key KEYCODE [FRAMES], " +
            "mouse X Y, swipe X1 Y1 X2 Y2, move OBJECT X Y Z, speed OBJECT X Y Z, show [OBJECT], prefs, quit");
        string line;
        // QuitRequested is tested before each read, so a quit asked for by a script during the
        // last command ends the loop without waiting for another line. A null from ReadLine at the
        // end of input also ends it.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
            if (!Run(line)) break;
    }

    // Starts the game afresh with the saved PlayerPrefs of the given file, in scene 0.
    public static void Start(string prefsFile)
    {
        // Register has its own guard, so calling Start again to restart in the same process
        // doesn't register the scenes twice.
        Scenes.Register();
        // Reset runs before Load, so the menu is built into an engine already reset with this
        // prefs file.
        Engine.Reset(prefsFile);
        Engine.Load("Menu");
    }

    // Runs one command; false when the program is to end.
    public static bool Run(string line)
    {
        // Runs of spaces and tabs count as one separator, so "  click  A  B" gives exactly three
        // words. Only show rejoins words for a name; every other command takes the object name as
        // a single word.
        string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return true;
        try
        {
            switch (w[0])
            {
                case "quit": return false;
                case "frames": Engine.Frames(int.Parse(w[1])); break;
                // Every word after the method name is rejoined with single spaces into one
                // argument, so "click A M big truck" passes "big truck". With only three words,
                // arg is null.
                case "click": Click(w[1], w[2], w.Length > 3 ? string.Join(" ", w.Skip(3)) : null); break;
                case "set": Set(w[1], w[2]); break;
                // Without a count, the key is held for one frame.
                case "key": Key(w[1], w.Length > 2 ? int.Parse(w[2]) : 1); break;
                case "mouse": Mouse(F(w[1]), F(w[2])); break;
                case "swipe": Swipe(F(w[1]), F(w[2]), F(w[3]), F(w[4])); break;
                case "move": Find(w[1]).transform.position = new Vector3(F(w[2]), F(w[3]), F(w[4])); break;
                case "speed": Find(w[1]).GetComponent<Rigidbody>().velocity = new Vector3(F(w[2]), F(w[3]), F(w[4])); break;
                // With no name, the whole screen prints. Otherwise the rest of the line is
                // rejoined, so a name with a space such as "Main Camera" is found.
                case "show": Console.Write(w.Length > 1 ? ShowObject(Find(string.Join(" ", w.Skip(1)))) : ShowScreen()); break;
                // Keys are sorted so the listing is the same each time. Values go through Value,
                // so strings are quoted and floats use invariant formatting.
                case "prefs": foreach (var p in Engine.Prefs.OrderBy(p => p.Key)) Console.WriteLine(p.Key + " = " + Value(p.Value)); break;
                default: Console.WriteLine("unknown command: " + w[0]); break;
            }
        }
        catch (Exception e) when (e is CommandError || e is IndexOutOfRangeException || e is FormatException)
        {
            Console.WriteLine(e is CommandError ? e.Message : "usage: " + line);
        }
        // After a command that worked, the result still depends on QuitRequested, so a script that
        // asked to quit during the command ends Main.
        return !Engine.QuitRequested;
    }

    /// <summary>
    /// Run prints the message as it is, with no "usage" prefix.
    /// </summary>
    public class CommandError : Exception { public CommandError(string message) : base(message) { } }

    /// <summary>
    /// Invariant culture makes "1.5" parse with a dot on every machine, whatever the local decimal
    /// separator.
    /// </summary>
    static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    public static GameObject Find(string name)
    {
        // The first object with exactly this name wins, so when two objects share a name only the
        // first is reachable. When none matches, the CommandError goes back to the user through
        // Run.
        return Engine.Objects.FirstOrDefault(g => g.name == name) ?? throw new CommandError("no active object named " + name);
    }

    // What a UI button does: calls METHOD of a script on OBJECT, with ARG if the method takes one.
    public static void Click(string objectName, string method, string arg)
    {
        GameObject go = Find(objectName);
        // Scripts are tried in component order. The first one with a public instance method of
        // this name and at most one parameter is called, and the search stops there even if that
        // method throws.
        foreach (MonoBehaviour m in go.GetComponents<MonoBehaviour>())
        {
            MethodInfo info = m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public);
            if (info == null || info.GetParameters().Length > 1) continue;
            Type p = info.GetParameters().Select(x => x.ParameterType).FirstOrDefault();
            // For a one-parameter method, arg, or "0" when absent, is converted to the parameter
            // type, so "click A SetLevel 3" passes the int 3. A method with no parameters gets no
            // arguments, and any given argument is ignored.
            object[] args = p == null ? new object[0] : new[] { Convert.ChangeType(arg ?? "0", p, CultureInfo.InvariantCulture) };
            try { info.Invoke(m, args); }
            catch (TargetInvocationException e) { Console.WriteLine("Exception in " + method + ": " + e.InnerException.Message); }
            return;
        }
        // This is reached only when no script on the object had a usable method of that name.
        throw new CommandError(objectName + " has no button method " + method);
    }

    // A slider's value or a toggle's state.
    public static void Set(string objectName, string value)
    {
        GameObject go = Find(objectName);
        // The slider is checked first. A toggle turns on for "1" or for "true" or "on" in any
        // letter case. Any other value, "0" included, turns it off.
        if (go.GetComponent<Slider>() is Slider s) s.value = F(value);
        else if (go.GetComponent<Toggle>() is Toggle t) t.isOn = value == "1" || value.ToLower() == "true" || value.ToLower() == "on";
        else throw new CommandError(objectName + " is neither a slider nor a toggle");
    }

    // Holds a key for some frames, then lets it go for one.
    public static void Key(string code, int frames)
    {
        // The match ignores case, so "space" and "Space" both give KeyCode.Space.
        if (!Enum.TryParse(code, true, out KeyCode key)) throw new CommandError("unknown key " + code);
        Input.SetKey(key, true);
        // Math.Max holds the key for at least one frame even for 0 or negative counts. "key W 30"
        // runs 30 frames held and one released, 31 in all.
        Engine.Frames(Math.Max(1, frames));
        Input.SetKey(key, false);
        Engine.Frame();
    }

    // A left click at a screen point: pressed for a frame, released the next.
    public static void Mouse(float x, float y)
    {
        // The press and the release each get their own frame, so scripts can see the button going
        // down and then coming up.
        Input.SetMouse(new Vector3(x, y, 0), true);
        Engine.Frame();
        Input.SetMouse(new Vector3(x, y, 0), false);
        Engine.Frame();
    }

    // One finger from the first point to the second: began, ten moves, ended.
    public static void Swipe(float x1, float y1, float x2, float y2)
    {
        // The gesture takes twelve frames: Began, ten Moved, then Ended. Began and Ended leave
        // deltaPosition at its default.
        Vector2 last = new Vector2(x1, y1);
        Input.SetTouches(new Touch { position = last, phase = TouchPhase.Began });
        Engine.Frame();
        for (int i = 1; i <= 10; i++)
        {
            // Step i sits i tenths of the way along, and i = 10 lands exactly on the end point.
            // For "swipe 0 0 100 0" the moves reach 10, 20 … 100 on x, each with a delta of (10,
            // 0), so Ended is at (100, 0).
            var p = new Vector2(x1 + (x2 - x1) * i / 10f, y1 + (y2 - y1) * i / 10f);
            Input.SetTouches(new Touch { position = p, deltaPosition = p - last, phase = TouchPhase.Moved });
            Engine.Frame();
            last = p;
        }
        Input.SetTouches(new Touch { position = last, phase = TouchPhase.Ended });
        Engine.Frame();
    }

    // The screen: each active object with what it shows.
    public static string ShowScreen()
    {
        var sb = new StringBuilder();
        sb.AppendLine("scene " + Engine.LoadedScenes + ", frame " + Time.frameCount + ", time scale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
        sb.AppendLine("quality " + QualitySettings.GetQualityLevel() + ", texture limit " + QualitySettings.masterTextureLimit + ", anisotropic "
            + QualitySettings.anisotropicFiltering + ", vsync " + QualitySettings.vSyncCount + ", screen " + Screen.width + "x" + Screen.height
            + ", fog " + (RenderSettings.fog ? "on " : "off ") + RenderSettings.fogStartDistance + "-" + RenderSettings.fogEndDistance
            + ", mobile controller " + RCC_Settings.Instance.mobileController);
        // Only root objects start a tree here. Tree reaches the children through each transform.
        foreach (GameObject go in Engine.Objects.Where(g => g.transform.parent == null)) Tree(go, 0, sb);
        return sb.ToString();
    }

    /// <summary>
    /// Each level of depth adds two spaces of indent. An object's bracket lists only the components
    /// for which Shows returned text, and the bracket is left out when there are none.
    /// </summary>
    static void Tree(GameObject go, int depth, StringBuilder sb)
    {
        string shows = string.Join(", ", go.GetComponents<Component>().Select(Shows).Where(s => s != null));
        sb.AppendLine(new string(' ', depth * 2) + go.name + (shows.Length > 0 ? "  [" + shows + "]" : ""));
        foreach (Transform child in go.transform)
            if (child.gameObject.activeSelf) Tree(child.gameObject, depth + 1, sb);
    }

    /// <summary>
    /// The first matching case wins. A sound, particle system or camera appears only while it is
    /// playing or enabled, a renderer only when its material has a texture or alpha below 1, and
    /// anything else returns null so Tree leaves it out.
    /// </summary>
    static string Shows(Component c)
    {
        switch (c)
        {
            case Text t: return "text \"" + t.text + "\"";
            // Alpha is added only when the image is see-through.
            case Image i: return "sprite " + (i.sprite != null ? i.sprite.name : "none") + (i.color.a < 1 ? " alpha " + i.color.a : "");
            case CanvasGroup g: return "alpha " + g.alpha.ToString("0.##", CultureInfo.InvariantCulture);
            case AudioSource a: return a.isPlaying ? "playing " + a.clip.name + (a.mute ? " muted" : "") + " volume " + a.volume.ToString("0.##", CultureInfo.InvariantCulture) : null;
            case Light l: return "light " + (l.enabled ? l.intensity.ToString("0.##", CultureInfo.InvariantCulture) : "off") + (l.shadows != LightShadows.None ? " shadows " + l.shadows : "");
            case Renderer r: return r.material.mainTexture != null || r.material.color.a < 1 ? "material " + r.material.name + (r.material.mainTexture != null ? " texture " + r.material.mainTexture.name
                + " scale " + r.material.mainTextureScale + " offset " + r.material.mainTextureOffset : "") + " alpha " + r.material.color.a.ToString("0.##", CultureInfo.InvariantCulture) : null;
            case ParticleSystem p: return p.isPlaying ? "particles playing" : null;
            case Camera cam: return cam.enabled ? "camera" + (cam.CompareTag("MainCamera") ? " (main)" : "") : null;
            case Slider s: return "slider " + s.value.ToString(CultureInfo.InvariantCulture);
            case Toggle tg: return "toggle " + (tg.isOn ? "on" : "off");
            default: return null;
        }
    }

    // One object: its place and each component's values.
    public static string ShowObject(GameObject go)
    {
        var sb = new StringBuilder();
        // The tag is added only when it isn't "Untagged".
        sb.AppendLine(go.name + " at " + go.transform.position + " rotation " + go.transform.eulerAngles + " scale " + go.transform.localScale + (go.tag != "Untagged" ? " tag " + go.tag : ""));
        // The Transform is skipped because the first line already gives its position, rotation and
        // scale.
        foreach (Component c in go.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            sb.AppendLine("  " + c.GetType().Name + (c is Behaviour b && !b.enabled ? " (disabled)" : ""));
            // Only fields declared by types in the component's own assembly are listed, so public
            // fields inherited from base classes in other assemblies are left out. A static field
            // is read with a null target.
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Where(f => f.DeclaringType.Assembly == c.GetType().Assembly))
                sb.AppendLine("    " + (f.IsStatic ? "static " : "") + f.Name + " = " + Value(f.GetValue(f.IsStatic ? null : c)));
        }
        return sb.ToString();
    }

    static string Value(object v)
    {
        // Unity objects are checked before the plain null test and go through Unity's bool
        // conversion, so one that Unity no longer counts as alive prints "none" instead of its
        // name.
        if (v is UnityEngine.Object o) return o ? o.name : "none";
        if (v == null) return "none";
        if (v is float f) return f.ToString(CultureInfo.InvariantCulture);
        // Strings are caught before IEnumerable. Otherwise "abc" would print as [a, b, c].
        if (v is string s) return "\"" + s + "\"";
        // Each element goes back through Value, so nested lists, floats and Unity objects inside a
        // list are formatted the same way.
        if (v is IEnumerable list) return "[" + string.Join(", ", list.Cast<object>().Select(Value)) + "]";
        return v.ToString();
    }
}
