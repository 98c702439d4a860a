// Part of the Unity engine stand-in: what the host around the engine does and Unity's API lacks. It builds a scene
// for a name, runs frames, presses keys, moves the mouse, delivers collisions and triggers, and sets the device and,
// for the web build, the page's address and stream progress.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
  public static class Host
  {
    public const float FrameTime = 1f / 30;
    // Builds the named scene's objects; what it adds wakes once the whole scene is there.
    public static Action<string> Build;
    // Seconds the web build's level takes to stream in; 0 for a build that has it all.
    public static float StreamSeconds;

    internal static readonly List<GameObject> objects = new List<GameObject>();
    internal static readonly List<Component> waking = new List<Component>();
    internal static readonly List<Coroutine> routines = new List<Coroutine>();
    internal static readonly List<Object> doomed = new List<Object>();
    internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
    private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
    internal static bool loading;
    internal static string pending;
    internal static double clock, realtime;

    public static IEnumerable<GameObject> Objects { get { return objects; } }

    // A fresh start: no scene, time at 0 and running, the settings a new run has. PlayerPrefs stay.
    public static void Reset()
    {
      foreach (GameObject go in objects.ToList()) Kill(go);
      routines.Clear();
      doomed.Clear();
      pending = null;
      clock = realtime = 0;
      Time.timeScale = 1;
      Page("", 0);
      Device(RuntimePlatform.Android);
      Screen.SetResolution(800, 600, false);
      AudioListener.volume = 1;
      QualitySettings.SetQualityLevel(5);
    }

    public static void Page(string url, float streamSeconds)
    {
      Application.absoluteURL = url;
      StreamSeconds = streamSeconds;
    }

    // The device that the build runs on; a fresh start is on Android.
    public static void Device(RuntimePlatform platform) { Application.platform = platform; }

    // Replaces the scene, keeping DontDestroyOnLoad objects: Awake and OnEnable, then OnLevelWasLoaded.
    public static void LoadScene(string name)
    {
      foreach (GameObject go in objects.Where(o => !o.kept && o.transform.parent == null).ToList()) Kill(go);
      loading = true;
      Build(name);
      loading = false;
      foreach (Component c in waking.ToList())
        if (!c.awoken && c.gameObject.activeInHierarchy) c.Activate(true);
      waking.Clear();
      foreach (Component c in Live()) c.Send("OnLevelWasLoaded", 0);
    }

    public static void Run(float seconds)
    {
      for (float t = FrameTime / 2; t < seconds; t += FrameTime) Frame();
    }

    public static void Frame()
    {
      Time.frameCount++;
      Time.unscaledDeltaTime = FrameTime;
      Time.deltaTime = FrameTime * Time.timeScale;
      clock += Time.deltaTime;
      realtime += FrameTime;
      foreach (Component c in Live())
        if (!c.started && c.Alive)
        {
          c.started = true;
          c.Send("Start");
        }
      Call("Update");
      foreach (Coroutine co in routines.ToList()) co.Resume();
      Call("LateUpdate");
      foreach (Rigidbody r in Live().OfType<Rigidbody>()) r.transform.position += r.velocity * Time.deltaTime;
      foreach (Object o in doomed.ToList()) Kill(o);
      doomed.Clear();
      keys.Clear();
      if (pending == null) return;
      string level = pending;
      pending = null;
      LoadScene(level);
    }

    // The key is down for one frame.
    public static void PressKey(KeyCode key)
    {
      keys.Add(key);
      Frame();
    }

    public static void MoveMouse(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); }

    // OnCollisionEnter to both, each with the other and the relative speed.
    public static void Collide(GameObject a, GameObject b, float speed)
    {
      a.Send("OnCollisionEnter", new Collision { gameObject = b, relativeVelocity = new Vector3(0, 0, speed) });
      b.Send("OnCollisionEnter", new Collision { gameObject = a, relativeVelocity = new Vector3(0, 0, -speed) });
    }

    public static void Trigger(GameObject a, GameObject other) { a.Send("OnTriggerEnter", other.GetComponent<Collider>()); }

    internal static MethodInfo Method(Type type, string name)
    {
      if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
      const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
      for (Type t = type; m == null && t != typeof(Component); t = t.BaseType)
        m = t.GetMethods(all).FirstOrDefault(x => x.Name == name);
      return methods[(type, name)] = m;
    }

    private static List<Component> Live()
    {
      return objects.SelectMany(o => o.components).Where(c => c.Alive).ToList();
    }

    private static void Call(string message)
    {
      foreach (Component c in Live())
        if (c.Alive) c.Send(message);
    }

    private static void Kill(Object o)
    {
      if (o.destroyed) return;
      if (o is GameObject go)
      {
        foreach (Transform t in go.transform.children.ToList()) Kill(t.gameObject);
        foreach (Component c in go.components) Kill(c);
        go.transform.parent = null;
        objects.Remove(go);
      }
      else if (((Component)o).awoken) ((Component)o).Send("OnDestroy");
      o.destroyed = true;
    }
  }
}
