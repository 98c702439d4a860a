/*
 * Saves a screenshot on each press of C, at sizeMulitplier times the screen resolution, numbered
 * screenshot0.png, screenshot1.png and onward.
 */
using UnityEngine;

public class SimpleCapture : MonoBehaviour
{
  private int incrementor = 0;
  public int sizeMulitplier = 2;

  void Start()
  {



  }

  void Update()
  {
    if (Input.GetKeyDown(KeyCode.C))
      Application.CaptureScreenshot("screenshot" + incrementor++ + ".png", sizeMulitplier);
  }
}
