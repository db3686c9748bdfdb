/*
 * Drives the game from standard input, one command per line: each command sets the simulated keys,
 * mouse position or click, or acts on a named object of the scene, then plays a number of engine
 * frames, and a bad command prints a usage line. Main first calls Start, which resets input,
 * registers the scene builders and loads scene 0, and then reads lines until input ends or the
 * game quits. Find turns slash paths into objects for the commands. Show, State and Value print an
 * object's state through reflection. Keys set by a command are cleared after its frames, so no key
 * stays held into the next line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Save keys printed by the prefs command; a key never set prints 0.
    /// </summary>
    public static readonly string[] Prefs = { "goldLevel", "attackLevel", "defenseLevel", "speedLevel", "swordLevel", "armorLevel", "hatLevel", "rebirthPoints" };

    public static void Main() {
        Start();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null) Run(line);
    }

    public static void Start() {
        Engine.quit = Engine.click = false;
        Engine.keys.Clear();
        Engine.mouse = new Vector3(400, 300, 0);
        Scenes.Register();
        Engine.Load(0);
    }

    public static void Run(string line) {
        // At most two parts, the command word and the rest: "hold W+A 1.5" gives "hold" and "W+A
        // 1.5".
        var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        if (words.Length == 0) return;
        var error = Do(words[0], words.Length > 1 ? words[1] : "");
        if (error != null) Console.WriteLine(error);
        if (Engine.quit) Console.WriteLine("the game quits");
    }

    private static string Do(string command, string rest) {
        var args = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (command) {
            case "hold":
                // The seconds are checked before Keys runs, because Keys adds to the held keys as
                // a side effect. For "hold W+LeftShift 0.5", both keys stay held for 25 frames.
                if (args.Length != 2 || !Frames(args[1], out int held) || !Keys(args[0])) return "usage: hold KEY[+KEY...] SECONDS, keys W A S D LeftShift LeftControl Escape N B";
                Play(held);
                Engine.keys.Clear();
                return null;
            case "press":
                // The whole rest goes to Keys, so "press W+A" works too. Key down is seen in the
                // first frame, and key up in the second, after the keys are cleared.
                if (!Keys(rest)) return "usage: press KEY, keys W A S D LeftShift LeftControl Escape N B";
                Play(1);
                Engine.keys.Clear();
                Play(1);
                return null;
            case "click":
                // The click lasts exactly one frame.
                Engine.click = true;
                Play(1);
                Engine.click = false;
                return null;
            case "mouse":
                if (args.Length != 2 || !float.TryParse(args[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
                    || !float.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y)) return "usage: mouse X Y";
                Engine.mouse = new Vector3(x, y, 0);
                Play(1);
                return null;
            case "button":
                var button = Find(rest)?.GetComponent<Button>();
                // This test uses the Unity object truth test, so a destroyed button also counts as
                // missing.
                if (!button) return $"no button at '{rest}'";
                if (!button.gameObject.activeInHierarchy) return $"'{rest}' is hidden";
                // Listeners run at once, outside any frame, and then one frame lets the scene
                // react.
                button.onClick.Invoke();
                Play(1);
                return null;
            case "touch":
            case "part":
                if (!Pair(rest, out var a, out var b)) return $"usage: {command} PATH PATH, two objects of the scene";
                // Touch plays two frames, so the pair gets an Enter message and then a Stay
                // message. Part plays one frame, giving the Exit message, after which the engine
                // drops the contact.
                Engine.Touch(a, b, command == "touch");
                Play(command == "touch" ? 2 : 1);
                return null;
            case "wait":
                if (!Frames(rest, out int waited)) return "usage: wait SECONDS";
                Play(waited);
                return null;
            case "show":
                var shown = Find(rest);
                if (!shown) return $"no object at '{rest}'";
                Show(rest, shown);
                return null;
            case "prefs":
                Console.WriteLine(string.Join("  ", Prefs.Select(key => $"{key}={PlayerPrefs.GetInt(key)}")));
                return null;
        }
        return $"unknown command '{command}': hold, press, click, mouse, button, touch, part, wait, show, prefs";
    }

    private static void Play(int frames) {
        // Stops early once a frame quits the game, so no frames run after Application.Quit.
        for (int i = 0; i < frames && !Engine.quit; i++) Engine.Frame();
    }

    private static bool Keys(string names) {
        var keys = new List<KeyCode>();
        foreach (var name in names.Split('+'))
            if (Enum.TryParse(name, true, out KeyCode key)) keys.Add(key); else return false;
        Engine.keys.UnionWith(keys);
        return true;
    }

    private static bool Frames(string seconds, out int frames) {
        bool read = float.TryParse(seconds, NumberStyles.Float, CultureInfo.InvariantCulture, out float value) && value >= 0;
        // Seconds become whole frames of 0.02 s: 1.5 gives 75 frames, and 0 gives none. Negative
        // or unreadable input fails.
        frames = read ? (int)Math.Round(value / Time.fixedDeltaTime) : 0;
        return read;
    }

    public static GameObject Find(string path) {
        var names = path.Split('/');
        // The first segment matches the first scene root with that name, and each later segment
        // matches a direct child. Any miss yields null.
        var found = Engine.Roots.FirstOrDefault(g => g.name == names[0])?.transform;
        foreach (var name in names.Skip(1)) found = found?.Find(name);
        return found?.gameObject;
    }

    private static bool Pair(string paths, out GameObject a, out GameObject b) {
        a = b = null;
        // Paths may contain spaces, as in "Main Camera/ui", so each space is tried in turn as the
        // divider. The first split where both halves resolve wins: "Main Camera/ui Player" fails
        // at "Main" and then succeeds at the second space.
        for (int space = paths.IndexOf(' '); space > 0; space = paths.IndexOf(' ', space + 1))
            if ((a = Find(paths[..space])) && (b = Find(paths[(space + 1)..].Trim()))) return true;
        return false;
    }

    private static void Show(string path, GameObject shown) {
        // Only the z angle is shown, as the object's heading in 2D.
        var turned = shown.transform.rotation.eulerAngles.z;
        // Active in the hierarchy, set active but under an inactive ancestor, or set inactive
        // itself.
        var state = shown.activeInHierarchy ? "active" : shown.activeSelf ? "active, under a hidden parent" : "hidden";
        Console.WriteLine($"{path}: {state}, at {Value(shown.transform.position)}, turned {Value(turned)}");
        foreach (var component in shown.GetComponents<Component>().Where(c => !(c is Transform)))
            Console.WriteLine($"  {component.GetType().Name}: {State(component)}");
        for (int i = 0; i < shown.transform.childCount; i++) {
            var child = shown.transform.GetChild(i).gameObject;
            Console.WriteLine($"  > {child.name} ({(child.activeSelf ? "active" : "hidden")})");
        }
    }

    private static string State(Component component) {
        var type = component.GetType();
        // Lists public properties before fields, and leaves out those declared on Component and
        // Object (gameObject, transform, name) and indexers. Any member whose type Value cannot
        // format returns null and is dropped.
        var fields = type.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => (f.Name, value: f.GetValue(component)));
        var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.DeclaringType != typeof(Component) && p.DeclaringType != typeof(UnityEngine.Object) && p.GetIndexParameters().Length == 0)
            .Select(p => (p.Name, value: p.GetValue(component)));
        return string.Join(", ", properties.Concat(fields).Select(m => (m.Name, shown: Value(m.value))).Where(m => m.shown != null).Select(m => $"{m.Name}={m.shown}"));
    }

    /// <summary>
    /// Floats show at most two decimals, so 4.3 prints "4.3" and 0.333 prints "0.33". A destroyed
    /// Unity object prints "destroyed". Types not listed give null, which State uses to skip the
    /// member.
    /// </summary>
    private static string Value(object value) => value switch {
        null => "none",
        UnityEngine.Object o => o ? o.name : "destroyed",
        float f => f.ToString("0.##", CultureInfo.InvariantCulture),
        Vector3 v => $"({Value(v.x)}, {Value(v.y)}, {Value(v.z)})",
        Vector2 v => $"({Value(v.x)}, {Value(v.y)})",
        string s => $"\"{s}\"",
        bool or int => value.ToString(),
        IDictionary<string, bool> d => "{" + string.Join(", ", d.Select(p => $"{p.Key}={p.Value}")) + "}",
        _ => null,
    };
}
