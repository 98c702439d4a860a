/*
 * Fades an NGUI panel's alpha and keeps the panel component enabled only while its alpha is above
 * zero. Every fade first disables the tween it last started. It then starts a TweenAlpha from the
 * current alpha that calls CheckEnablePanel when done, so a panel faded to 0 ends disabled. The
 * object survives scene loads; after each load it fetches its panel again and points GuiManager's
 * current window at the main menu.
 */
using UnityEngine;

/* This class allows for an object to tween between alpha values
 * It is very simple to use, so don't be scared.
 * 
 * All you do is add this script to an object with a 
 * UIPanel script and call any of the FadePanelIn
 * or FadePanelOut functions.
 */
public class PanelTween : BMB
{
  private const float TRANSITION_SPEED = .3f;
	
  // Cached
  private UIPanel _panel;
  private TweenAlpha _ta;
  
  
  public bool IsVisible
  {
    get { return _panel.alpha > 0; }
  }
	
  private float Alpha
  {
    get { return _panel.alpha; }
    set { _panel.alpha = value; }
  }

  /// <summary>
  /// Starting at alpha 0 hides every panel until it is faded in. When GuiManager.I.balis is set,
  /// the child UITexture of a panel tagged Ad1 or Ad2 is added to the matching ad list.
  /// </summary>
  protected override void Awake()
  {
    base.Awake();
    DontDestroyOnLoad(this);
    _panel = GetComponent<UIPanel>();
    SetAlpha(0);

	if(GuiManager.I.balis)
	{
		if(_panel.gameObject.GetComponentInChildren<UITexture>() && _panel.gameObject.tag == "Ad1")
		{
			GuiManager.I.windowsAds1.Add(_panel.gameObject.GetComponentInChildren<UITexture>());

		}
		if(_panel.gameObject.GetComponentInChildren<UITexture>() && _panel.gameObject.tag == "Ad2")
		{
			GuiManager.I.windowsAds2.Add(_panel.gameObject.GetComponentInChildren<UITexture>());
		}
	}
  }

  private void CheckEnablePanel()
  {
    _panel.enabled = Alpha > 0;
  }

  void OnLevelWasLoaded()
  {
    _panel = GetComponent<UIPanel>();
	  GuiManager.I.currentWindow = P_MainMenu.I.gameObject;
  }
  
  public void SetAlpha(float alpha)
  {
    StopIfRunning();
    _panel.alpha = alpha;
    CheckEnablePanel();
  }

  public void FadePanelToAlpha(float targetAlpha, float time = TRANSITION_SPEED)
  {
    StopIfRunning();
    // A fade toward 0 leaves the panel enabled so it stays drawn while fading; the finish callback
    // disables it.
    if (targetAlpha > 0) _panel.enabled = true;
    _ta = UITweener.Begin<TweenAlpha>(gameObject, time);
    _ta.from = Alpha;
    _ta.to = targetAlpha;
    EventDelegate.Set(_ta.onFinished, CheckEnablePanel);
  }

  public void FadePanelIn(float time = TRANSITION_SPEED)
  {
    StopIfRunning();
    _panel.enabled = true;
    _ta = UITweener.Begin<TweenAlpha>(gameObject, time);
    _ta.from = Alpha;
    _ta.to = 1;
    EventDelegate.Set(_ta.onFinished, CheckEnablePanel);
  }

  public void FadePanelOut(float time = TRANSITION_SPEED)
  {
    StopIfRunning();
    _ta = UITweener.Begin<TweenAlpha>(gameObject, time);
    _ta.from = Alpha;
    _ta.to = 0;
    EventDelegate.Set(_ta.onFinished, CheckEnablePanel);
  }
  
  /// <summary>
  /// Snaps to 0 before fading in, so the panel plays the full fade even when it is already visible.
  /// </summary>
  public void FadePanelOutIn()
  {
    SetAlpha(0);
    FadePanelIn();
  }

  /// <summary>
  /// Disabling the previous tween stops it from writing alpha alongside the new one; the tween is
  /// not destroyed.
  /// </summary>
  private void StopIfRunning()
  {
    if (_ta != null)
    {
      _ta.enabled = false;
    }
  }

  public static void FadeManyIn(params PanelTween[] pts)
  {
    foreach (PanelTween pt in pts)
      pt.FadePanelIn();
  }

  public static void FadeManyOut(params PanelTween[] pts)
  {
    foreach (PanelTween pt in pts)
      pt.FadePanelOut();
  }
}
