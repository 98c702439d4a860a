// Stand-in for NGUI, the UI kit the game's screens are built with (outside code): only the widgets and members that the
// game calls. Nothing is drawn; each widget holds what NGUI would show.
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : MonoBehaviour
{
  public float alpha = 1;
}

public class UILabel : MonoBehaviour
{
  public string text = "";
}

public class UISprite : MonoBehaviour
{
  public string spriteName = "";
}

public class UITexture : MonoBehaviour { }

public class UIButton : MonoBehaviour
{
  public string hoverSprite, pressedSprite;
}

public class UIInput : MonoBehaviour
{
  public string value = "";
}

public class UISlider : MonoBehaviour
{
  public List<EventDelegate> onChange = new List<EventDelegate>();
  private float _value;

  // A change runs onChange.
  public float value
  {
    get { return _value; }
    set
    {
      if (_value == value) return;
      _value = value;
      EventDelegate.Execute(onChange);
    }
  }
}

public class EventDelegate
{
  public delegate void Callback();
  private readonly Callback _callback;

  public EventDelegate(Callback callback) { _callback = callback; }

  public static void Set(List<EventDelegate> list, Callback callback)
  {
    list.Clear();
    list.Add(new EventDelegate(callback));
  }

  public static void Execute(List<EventDelegate> list)
  {
    foreach (EventDelegate d in list.ToArray()) d._callback();
  }
}

// Tweens move in real time, whatever Time.timeScale is, then run onFinished.
public abstract class UITweener : MonoBehaviour
{
  public List<EventDelegate> onFinished = new List<EventDelegate>();
  public float duration;
  private float _factor;

  public static T Begin<T>(GameObject go, float duration) where T : UITweener, new()
  {
    T tween = go.GetComponent<T>() ?? go.AddComponent<T>();
    tween.duration = duration;
    tween._factor = 0;
    tween.enabled = true;
    return tween;
  }

  private void Update()
  {
    _factor = duration > 0 ? Mathf.Min(1, _factor + Time.unscaledDeltaTime / duration) : 1;
    OnUpdate(_factor);
    if (_factor < 1) return;
    enabled = false;
    EventDelegate.Execute(onFinished);
  }

  protected abstract void OnUpdate(float factor);
}

public class TweenAlpha : UITweener
{
  public float from, to;

  protected override void OnUpdate(float factor) { GetComponent<UIPanel>().alpha = Mathf.Lerp(from, to, factor); }
}
