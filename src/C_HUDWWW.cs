using UnityEngine;

/// <summary>
/// All four handlers open the same store search and fall back to the same web page.
/// </summary>
public class C_HUDWWW : MonoBehaviour
{
  public static C_HUDWWW I = null;

  void OnEnable()
  {
    I = this;
  }

  public void OnClickedLogo()
  {
    try
    {
      // This opens the store app's URL scheme, and if OpenURL throws, the browser link in the
      // catch is opened instead.
      Application.OpenURL("market://search?q=pub:JalbeRex");
    }
    catch
    {
      Application.OpenURL("https://play.google.com/store/apps/developer?id=JalbeRex");
    }
  }

  public void OnClickedMoreGames()
  {
    try
    {
      Application.OpenURL("market://search?q=pub:JalbeRex");
    }
    catch
    {
      Application.OpenURL("https://play.google.com/store/apps/developer?id=JalbeRex");
    }
  }
  public void OnClickedPreLoader()
  {
    try
    {
      Application.OpenURL("market://search?q=pub:JalbeRex");
    }
    catch
    {
      Application.OpenURL("https://play.google.com/store/apps/developer?id=JalbeRex");
    }
  }
  public void OnClickedWebSite()
  {
    try
    {
      Application.OpenURL("market://search?q=pub:JalbeRex");
    }
    catch
    {
      Application.OpenURL("https://play.google.com/store/apps/developer?id=JalbeRex");
    }
  }
}
