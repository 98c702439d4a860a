// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here: only the types and members that the game's
// scripts use, behaving as Unity does where the scripts rely on it. No renderer, physics or audio stands behind it.
// What a host does and Unity's API lacks (running frames, keys, collisions, building scenes) is in Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
  public class Object
  {
    private string _name;
    internal bool destroyed;

    public virtual string name { get { return _name; } set { _name = value; } }

    // A destroyed object equals null and tests false, as in Unity.
    public static bool operator ==(Object a, Object b)
    {
      return a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
    }
    public static bool operator !=(Object a, Object b) { return !(a == b); }
    public static implicit operator bool(Object o) { return o != null; }
    public override string ToString() { return name + " (" + GetType().Name + ")"; }

    // Takes effect at the end of the frame.
    public static void Destroy(Object o)
    {
      if (o) Host.doomed.Add(o);
    }

    public static void DontDestroyOnLoad(Object o)
    {
      Transform t = o is GameObject go ? go.transform : ((Component)o).transform;
      while (t.parent != null) t = t.parent;
      t.gameObject.kept = true;
    }

    // The copy is named with a "(Clone)" suffix, as Unity names it; the game's prefabs are blank, so it holds no components.
    public static T Instantiate<T>(T original) where T : Object
    {
      GameObject source = original as GameObject;
      return new GameObject(source.name + "(Clone)") { tag = source.tag } as T;
    }

    public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }

    public static T[] FindObjectsOfType<T>() where T : Object
    {
      return Host.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToArray();
    }
  }

  public class GameObject : Object
  {
    public string tag = "Untagged";
    public Transform transform;
    internal readonly List<Component> components = new List<Component>();
    internal bool active = true, kept;

    public GameObject(string name) : this(name, true) { }

    internal GameObject(string name, bool inScene)
    {
      this.name = name;
      if (inScene) Host.objects.Add(this);
      transform = new Transform { gameObject = this };
      components.Add(transform);
    }

    public GameObject gameObject { get { return this; } }
    public bool activeSelf { get { return active; } }
    public bool activeInHierarchy
    {
      get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
    }

    public void SetActive(bool value)
    {
      bool was = activeInHierarchy;
      active = value;
      if (!Host.loading && was != activeInHierarchy)
        foreach (Component c in Tree().ToList()) c.Activate(value);
    }

    // This object's components and those of its children that are themselves active.
    internal IEnumerable<Component> Tree()
    {
      return components.Concat(transform.children.Where(t => t.gameObject.active).SelectMany(t => t.gameObject.Tree()));
    }

    public T AddComponent<T>() where T : Component, new()
    {
      T c = new T { gameObject = this };
      components.Add(c);
      if (Host.loading) Host.waking.Add(c);
      else if (activeInHierarchy) c.Activate(true);
      return c;
    }

    public T GetComponent<T>() where T : Component { return GetComponents<T>().FirstOrDefault(); }
    public T[] GetComponents<T>() where T : Component { return components.OfType<T>().Where(c => !c.destroyed).ToArray(); }
    public T GetComponentInChildren<T>() where T : Component { return Tree().OfType<T>().FirstOrDefault(); }

    // Sends a message to every component, as the physics engine does with collisions.
    internal void Send(string message, object arg)
    {
      foreach (Component c in components.ToList()) c.Send(message, arg);
    }

    // By name, or by a path of names with '/'; active objects only.
    public static GameObject Find(string path)
    {
      string[] names = path.Split('/');
      return Host.objects.FirstOrDefault(o => o.activeInHierarchy && Matches(o.transform, names));
    }

    private static bool Matches(Transform t, string[] names)
    {
      for (int i = names.Length - 1; i >= 0; i--, t = t.parent)
        if (t == null || t.name != names[i]) return false;
      return true;
    }
  }

  public class Component : Object
  {
    public GameObject gameObject;
    internal bool awoken, started;

    public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
    public Transform transform { get { return gameObject.transform; } }
    public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
    public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
    public Collider collider { get { return GetComponent<Collider>(); } }
    public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    public T GetComponentInChildren<T>() where T : Component { return gameObject.GetComponentInChildren<T>(); }

    internal virtual bool IsEnabled { get { return true; } }
    internal bool Alive { get { return !destroyed && IsEnabled && gameObject.activeInHierarchy; } }

    // Awake once, when it first finds its object active; then OnEnable or OnDisable as that object comes and goes.
    internal void Activate(bool on)
    {
      if (on && !awoken)
      {
        awoken = true;
        Send("Awake");
      }
      if (awoken && IsEnabled) Send(on ? "OnEnable" : "OnDisable");
    }

    // Calls a message method, private or inherited, as Unity does; an exception is logged and play goes on.
    internal void Send(string message, params object[] args)
    {
      MethodInfo m = Host.Method(GetType(), message);
      if (m == null) return;
      try
      {
        m.Invoke(this, m.GetParameters().Length == 0 ? null : args);
      }
      catch (TargetInvocationException e)
      {
        Debug.LogError(e.InnerException);
      }
    }
  }

  public class Behaviour : Component
  {
    private bool _enabled = true;

    public bool enabled
    {
      get { return _enabled; }
      set
      {
        if (_enabled == value) return;
        _enabled = value;
        if (awoken && gameObject.activeInHierarchy) Send(value ? "OnEnable" : "OnDisable");
      }
    }

    internal override bool IsEnabled { get { return _enabled; } }
  }

  public class MonoBehaviour : Behaviour
  {
    // Runs to its first yield now; the rest runs in the frames that follow, while its object lives and is active.
    public Coroutine StartCoroutine(IEnumerator routine)
    {
      Coroutine co = new Coroutine { owner = this, routine = routine };
      if (co.Advance()) Host.routines.Add(co);
      return co;
    }
  }

  public class Transform : Component
  {
    private Transform _parent;
    internal readonly List<Transform> children = new List<Transform>();
    // Positions and rotations are kept in world space; a child does not move with its parent.
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;

    public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
    public Vector3 forward { get { return rotation * Vector3.forward; } }
    public int childCount { get { return children.Count; } }
    public Transform GetChild(int index) { return children[index]; }

    public Transform parent
    {
      get { return _parent; }
      set
      {
        _parent?.children.Remove(this);
        _parent = value;
        value?.children.Add(this);
      }
    }

    public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }
    public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
  }

  public class Rigidbody : Component
  {
    public Vector3 velocity;
  }

  public class Collider : Component { }

  public class Collision
  {
    public GameObject gameObject;
    public Vector3 relativeVelocity;
  }

  public class ScriptableObject : Object { }
  public class AudioClip : Object { }

  public class YieldInstruction { }
  public class WaitForEndOfFrame : YieldInstruction { }

  public class WaitForSeconds : YieldInstruction
  {
    internal readonly float seconds;
    public WaitForSeconds(float seconds) { this.seconds = seconds; }
  }

  public sealed class Coroutine : YieldInstruction
  {
    internal MonoBehaviour owner;
    internal IEnumerator routine;
    private double _resumeAt;
    private int _frame;

    internal bool Advance()
    {
      _frame = Time.frameCount;
      try
      {
        if (!routine.MoveNext()) return false;
      }
      catch (Exception e)
      {
        Debug.LogError(e);
        return false;
      }
      // WaitForSeconds counts scaled time; anything else waits one frame.
      _resumeAt = routine.Current is WaitForSeconds w ? Host.clock + w.seconds : 0;
      return true;
    }

    internal void Resume()
    {
      if (!owner || !owner.gameObject.activeInHierarchy) Host.routines.Remove(this);
      else if (_frame < Time.frameCount && Host.clock >= _resumeAt && !Advance()) Host.routines.Remove(this);
    }
  }

  [AttributeUsage(AttributeTargets.All)] public class SerializeField : Attribute { }
  [AttributeUsage(AttributeTargets.All)] public class HideInInspector : Attribute { }
  [AttributeUsage(AttributeTargets.All)] public class TooltipAttribute : Attribute
  {
    public TooltipAttribute(string tooltip) { }
  }

  public static class Time
  {
    public static float timeScale = 1;
    public static float deltaTime { get; internal set; }
    public static float unscaledDeltaTime { get; internal set; }
    public static int frameCount { get; internal set; }
    public static float time { get { return (float)Host.clock; } }
  }

  public enum KeyCode { None, C, Escape }

  public enum RuntimePlatform { Android, IPhonePlayer }

  public static class Input
  {
    public static Vector3 mousePosition { get; internal set; }
    public static bool GetKeyDown(KeyCode key) { return Host.keys.Contains(key); }
  }

  public static class Debug
  {
    public static void Log(object message) { Console.WriteLine(message); }
    public static void LogError(object message) { Console.WriteLine("Error: " + message); }
  }

  public static class Application
  {
    public static string absoluteURL { get; internal set; } = "";
    public static RuntimePlatform platform { get; internal set; }

    public static void OpenURL(string url) { Console.WriteLine("Opened " + url); }

    // Replaces the scene at the end of the frame.
    public static void LoadLevel(string name) { Host.pending = name; }

    public static float GetStreamProgressForLevel(string levelName)
    {
      return Host.StreamSeconds > 0 ? Mathf.Min(1, (float)(Host.realtime / Host.StreamSeconds)) : 1;
    }

    // There is no renderer to read, so the request is only printed.
    public static void CaptureScreenshot(string filename, int superSize)
    {
      Console.WriteLine("Screenshot " + filename + " at size x" + superSize);
    }
  }

  public static class PlayerPrefs
  {
    // Kept between runs, as Unity keeps them, in one plain file beside the program: a line a key, with its type and
    // value. Read at first use and written on each change; removing the file starts afresh.
    private static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
    private static Dictionary<string, object> prefs;

    private static Dictionary<string, object> Prefs
    {
      get
      {
        if (prefs != null) return prefs;
        prefs = new Dictionary<string, object>();
        if (File.Exists(file))
          foreach (string[] w in File.ReadAllLines(file).Select(line => line.Split('\t')))
            prefs[w[0]] = w[1] == "int" ? int.Parse(w[2], CultureInfo.InvariantCulture) : (object)float.Parse(w[2], CultureInfo.InvariantCulture);
        return prefs;
      }
    }

    private static void Save()
    {
      File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "float") + "\t" + ((IFormattable)p.Value).ToString(null, CultureInfo.InvariantCulture)));
    }

    public static int GetInt(string key, int defaultValue = 0) { return Prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
    public static float GetFloat(string key, float defaultValue = 0) { return Prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
    public static void SetInt(string key, int value) { Prefs[key] = value; Save(); }
    public static void SetFloat(string key, float value) { Prefs[key] = value; Save(); }
    public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
    public static void DeleteAll() { Prefs.Clear(); Save(); }
  }

  public struct Resolution
  {
    public int width, height, refreshRate;
  }

  public static class Screen
  {
    public static int width = 800, height = 600;
    public static bool fullScreen;
    public static Resolution currentResolution = new Resolution { width = 1920, height = 1080, refreshRate = 60 };

    public static void SetResolution(int w, int h, bool full, int preferredRefreshRate = 0)
    {
      width = w;
      height = h;
      fullScreen = full;
    }
  }

  public static class QualitySettings
  {
    private static int _level = 5;
    public static int GetQualityLevel() { return _level; }
    public static void SetQualityLevel(int index) { _level = index; }
  }

  public static class AudioListener
  {
    public static float volume = 1;
  }

  public static class Random
  {
    private static readonly System.Random random = new System.Random();
    public static int Range(int min, int max) { return random.Next(min, max); }
  }

  public static class Resources
  {
    // The game's resources ship in its Resources folder; each loads as a blank object of its name, outside the scene.
    public static Object Load(string path)
    {
      string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
      return Directory.GetFiles(folder, path + ".*").Length > 0 ? new GameObject(path, false) : null;
    }
  }
}
