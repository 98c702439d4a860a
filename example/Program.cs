// The start: it does the part of Unity and the scene. It builds the scenes (Scenes), runs frames and turns the typed
// commands, one a line, into what a player's clicks, keys and crashes would do. With no argument it is the mobile build;
// with a page address it is the web build, on that page.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    // What a command is followed by, so that the fades it starts have ended when the screens are shown.
    private const float ClickTime = 0.4f;
    private static readonly Dictionary<Component, string> shown = new Dictionary<Component, string>();

    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "");
        string line;
        while ((line = Console.ReadLine()) != null)
            Command(line);
    }

    public static void Start(string url)
    {
        Host.Reset();
        Host.Page(url, url == "" ? 0 : 3);
        Host.Build = Scenes.Build;
        shown.Clear();
        Host.LoadScene("Preloader");
        Show();
    }

    public static void Command(string line)
    {
        Console.WriteLine("> " + line);
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        try
        {
            switch (w[0])
            {
                case "wait": Host.Run(Number(w[1])); break;
                case "key": Host.PressKey(Enum.Parse<KeyCode>(w[1])); break;
                case "mouse": Host.MoveMouse(Number(w[1]), Number(w[2])); break;
                case "collide": Host.Collide(Find(w[1]), Find(w[2]), Number(w[3])); break;
                case "trigger": Host.Trigger(Find(w[1]), Find(w[2])); break;
                default: Use(Find(w[0]), w[1], w.Length > 2 ? string.Join(" ", w.Skip(2)) : null); break;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("  ? " + (e.InnerException ?? e).Message);
        }
        if (w[0] != "wait") Host.Run(ClickTime);
        Show();
    }

    // What a button wired in the scene does: calls the public method of that name on a component of the object,
    // starting it as a coroutine where it is one; or sets a field or property to the value, or prints it.
    private static void Use(GameObject go, string member, string value)
    {
        foreach (Component c in go.GetComponents<Component>())
        {
            MethodInfo m = c.GetType().GetMethods().FirstOrDefault(x => x.Name == member);
            if (m != null)
            {
                object result = m.Invoke(c, m.GetParameters().Select(p => value == null ? p.DefaultValue : Parse(value, p.ParameterType)).ToArray());
                if (result is IEnumerator routine) ((MonoBehaviour)c).StartCoroutine(routine);
                else if (result != null) Console.WriteLine("  = " + Text(result));
                return;
            }
            FieldInfo f = c.GetType().GetField(member);
            PropertyInfo p = c.GetType().GetProperty(member);
            if (f == null && p == null) continue;
            if (value == null) Console.WriteLine("  " + member + " = " + Text(f != null ? f.GetValue(c) : p.GetValue(c)));
            else if (f != null) f.SetValue(c, Parse(value, f.FieldType));
            else p.SetValue(c, Parse(value, p.PropertyType));
            return;
        }
        throw new MissingMemberException(go.name, member);
    }

    // The scene's objects by name, hidden ones too.
    private static GameObject Find(string name)
    {
        return Host.Objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object " + name);
    }

    private static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    private static object Parse(string value, Type type)
    {
        return type.IsEnum ? Enum.Parse(type, value) : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }

    private static string Text(object o)
    {
        return o is IEnumerable list && !(o is string) ? string.Join(", ", list.Cast<object>()) : o.ToString();
    }

    // What a player sees: the screens that show, then each label and sprite that changed.
    private static void Show()
    {
        Component[] live = UnityEngine.Object.FindObjectsOfType<Component>();
        Console.WriteLine("  screens: " + string.Join(", ", live.OfType<PanelTween>().Where(p => p.IsVisible).Select(p => p.name)));
        foreach (Component c in live)
        {
            string s = c is UILabel label ? '"' + label.text.Replace("\n", "\\n") + '"' : c is UISprite sprite ? (sprite.enabled ? sprite.spriteName : "hidden") : null;
            if (s == null || shown.TryGetValue(c, out string old) && old == s) continue;
            shown[c] = s;
            Console.WriteLine("  " + (c.transform.parent != null ? c.transform.parent.name + "/" : "") + c.name + ": " + s);
        }
    }
}
