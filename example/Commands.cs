// The start's commands: what a player does to the game (buttons, keys, axes, touching things,
// waiting) and what they can see (texts, active objects, buttons, values, saved prefs).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Commands
{
    /// <summary>
    /// Reflection lookups here reach private and static members as well as public ones, so click
    /// and show can call or read members that the Inspector never exposes.
    /// </summary>
    const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    /// <summary>
    /// Class names given to commands are looked up by full name in the assembly that holds
    /// LeveL_Manager before any other assembly is tried.
    /// </summary>
    static readonly Assembly Game = typeof(LeveL_Manager).Assembly;

    /// <summary>Runs one command line and returns what it prints.</summary>
    public static string Execute(string line)
    {
        // The line splits into at most three words, the command, its first argument and the
        // untouched rest, so "axis Horizontal 1" gives three words and a click argument may
        // contain spaces.
        string[] w = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        // A blank or whitespace-only line prints nothing.
        if (w.Length == 0) return "";
        try
        {
            // A command given without its needed argument indexes past the end of w, which the
            // IndexOutOfRangeException handler below reports as a missing argument.
            switch (w[0])
            {
                case "load": SceneManager.LoadScene(w[1]); return "scene " + SceneManager.GetActiveScene().name;
                // The seconds are parsed with the invariant culture, so "0.5" is read the same on
                // every machine, and the reply reports the game time after the run.
                case "wait": Host.Run(float.Parse(w[1], CultureInfo.InvariantCulture)); return "time " + Time.time.ToString("F2", CultureInfo.InvariantCulture) + " in " + SceneManager.GetActiveScene().name;
                case "click": return Click(w[1], w.Length > 2 ? w[2] : null);
                case "press": case "release": return Key(w[0] == "press", w[1]);
                case "axis": Input.SetAxis(w[1], float.Parse(w[2], CultureInfo.InvariantCulture)); return w[1] + " " + w[2];
                case "touch": return Touch(w[1]);
                case "show": return Show(w[1]);
                case "prefs": return w[1] + " = " + (PlayerPrefs.HasKey(w[1]) ? PlayerPrefs.GetString(w[1]) : "(none)");
                default: return "unknown command: " + w[0];
            }
        }
        catch (IndexOutOfRangeException) { return "missing argument: " + line; }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is MissingMemberException) { return "error: " + e.Message; }
    }

    static string Key(bool down, string name)
    {
        // A name that parses as a KeyCode member such as "Space" drives that key, and any other
        // name is treated as a named input button.
        if (Enum.TryParse(name, out KeyCode key)) Input.SetKey(key, down);
        else Input.SetButton(name, down);
        // One frame runs after the key changes and before the reply is returned.
        Host.Frame();
        return (down ? "pressed " : "released ") + name;
    }

    /// <summary>The live object of that class: the first active one, else any.</summary>
    static Component Find(string typeName)
    {
        // The type is searched by full name in the game assembly, then by simple name among the
        // host assembly's types, and when neither matches an ArgumentException reaches the error
        // reply in Execute.
        Type t = Game.GetType(typeName) ?? typeof(Host).Assembly.GetTypes().FirstOrDefault(x => x.Name == typeName)
            ?? throw new ArgumentException("no class " + typeName);
        var all = Host.Objects().SelectMany(g => g.transform.GetComponents<Component>()).Where(t.IsInstanceOfType).ToList();
        // An instance active in the hierarchy is preferred, but an inactive one is still returned,
        // so objects that start hidden stay reachable.
        return all.FirstOrDefault(c => c.gameObject.activeInHierarchy) ?? all.FirstOrDefault()
            ?? throw new ArgumentException("no " + typeName + " in the scene");
    }

    static (Type, Component, string) Split(string target)
    {
        int dot = target.IndexOf('.');
        if (dot < 0) throw new ArgumentException("write Component.member");
        string typeName = target.Substring(0, dot), member = target.Substring(dot + 1);
        Type t = Game.GetType(typeName);
        // Only the first path segment decides staticness, so for "LeveL_Manager.StarImage[0]" the
        // member looked up is StarImage.
        var found = t?.GetMember(member.Split('[', '.')[0], Members) ?? new MemberInfo[0];
        // No instance is looked up when every member of that name is static, and an unknown type
        // or member name falls through to Find.
        Component c = found.Length > 0 && found.All(IsStatic) ? null : Find(typeName);
        return (t ?? c.GetType(), c, member);
    }

    static bool IsStatic(MemberInfo m) => m is FieldInfo f ? f.IsStatic : m is PropertyInfo p ? p.GetMethod.IsStatic : m is MethodInfo mi && mi.IsStatic;

    static string Click(string target, string argument)
    {
        var (type, c, method) = Split(target);
        // Overloads are told apart only by name and by a parameter count of zero or one, and the
        // first one that matches wins.
        MethodInfo m = type.GetMethods(Members).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (argument == null ? 0 : 1))
            ?? throw new ArgumentException("no method " + target + (argument == null ? "()" : "(x)"));
        object[] args = argument == null ? null : new[] { Convert(argument, m.GetParameters()[0].ParameterType) };
        object result;
        try { result = m.Invoke(c, args); }
        catch (TargetInvocationException e) { Host.Exceptions.Add(e.InnerException); return "error: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message; }
        // A method that returns an IEnumerator is started as a coroutine on the component instead
        // of being left unrun.
        if (result is System.Collections.IEnumerator routine) ((MonoBehaviour)c).StartCoroutine(routine);
        Host.Frame();
        return "clicked " + target + (argument == null ? "" : " " + argument);
    }

    /// <summary>
    /// Only string, int, float, bool, a GameObject, or a component found through GameObject.Find by
    /// object name can be passed as an argument.
    /// </summary>
    static object Convert(string s, Type t)
    {
        if (t == typeof(string)) return s;
        if (t == typeof(int)) return int.Parse(s, CultureInfo.InvariantCulture);
        if (t == typeof(float)) return float.Parse(s, CultureInfo.InvariantCulture);
        if (t == typeof(bool)) return bool.Parse(s);
        if (typeof(Component).IsAssignableFrom(t)) return GameObject.Find(s)?.GetComponent(t) ?? throw new ArgumentException("no " + t.Name + " named " + s);
        if (t == typeof(GameObject)) return GameObject.Find(s) ?? throw new ArgumentException("no object named " + s);
        throw new ArgumentException("can't pass a " + t.Name);
    }

    static string Touch(string what)
    {
        GameObject player = GameObject.FindGameObjectWithTag("PlayerR") ?? throw new ArgumentException("no player in the scene");
        // The target is looked up by tag first, then by object name.
        GameObject target = GameObject.FindGameObjectWithTag(what) ?? GameObject.Find(what)
            ?? throw new ArgumentException("nothing tagged or named " + what);
        // The player is moved onto the target's position, and then one frame runs before the
        // reply.
        player.transform.position = target.transform.position;
        Host.Frame();
        return "touched " + target.name;
    }

    static string Show(string target)
    {
        var (type, c, path) = Split(target);
        object v = c;
        // For "LeveL_Manager.StarImage[1].enabled", the first step reads StarImage and picks
        // element 1, whose type then resolves the enabled step.
        foreach (string step in path.Split('.'))   // member, member[i], member.member ...
        {
            if (type == null) throw new ArgumentException(target + " goes through null");
            MemberInfo m = type.GetMember(step.Split('[')[0], Members).FirstOrDefault() ?? throw new ArgumentException("no member " + target);
            v = m is FieldInfo f ? f.GetValue(v) : m is PropertyInfo p ? p.GetValue(v) : throw new ArgumentException(target + " is not a value");
            // Each step takes a single index, read between the brackets, and the value must be an
            // array.
            if (step.Contains('[')) v = ((Array)v).GetValue(int.Parse(step.Split('[', ']')[1]));
            type = v?.GetType();
        }
        return target + " = " + Describe(v);
    }

    /// <summary>
    /// Case order matters here: Text and Button must come before Behaviour, and Behaviour before
    /// Component, because the earlier types are subtypes of the later ones.
    /// </summary>
    static string Describe(object v) => v switch
    {
        null => "null",
        Text t => "\"" + t.text + "\"",
        Button b => "interactable " + b.interactable,
        GameObject g => g.activeInHierarchy ? "active" : "inactive",
        Animator a => "state " + (a.State ?? "(none)"),
        Behaviour b => (b.enabled ? "enabled" : "disabled") + " on " + b.gameObject.name,
        Component co => co.gameObject.name + " at " + co.transform.position,
        Array a => "[" + string.Join(", ", a.Cast<object>().Select(Describe)) + "]",
        float fl => fl.ToString(CultureInfo.InvariantCulture),
        _ => v.ToString(),
    };
}
