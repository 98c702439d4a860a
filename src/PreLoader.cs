/*
 * Shows loading progress, then loads Level1 after half a second. A Web build reads the streaming
 * progress of the Game level every frame. A Mobile build waits 2 seconds and then animates a
 * simulated bar.
 */
using UnityEngine;
using System.Collections;

public class PreLoader : MonoBehaviour
{
   public enum DeviceType { Web, Mobile }
  private float percentage, perc;
  public UILabel progressTitle;
  public UILabel progressPercent;
  public UISlider progressBar;
  private float progress, sliderDuration = 12f;
    
    private float startTime;

    public DeviceType CurrentBuildDevice;


  void Start() { if(CurrentBuildDevice == DeviceType.Mobile) StartCoroutine(MobileLoadBar()); }
  public void Update() { if(CurrentBuildDevice == DeviceType.Web) DownloadGame(); }


  void DownloadGame()
  {
    // A progress of 0.734 shows as 73, while the bar uses the raw fraction.
    percentage = Application.GetStreamProgressForLevel("Game") * 100;
    perc = Mathf.RoundToInt(percentage);
    progressBar.value = Application.GetStreamProgressForLevel("Game");
    progressPercent.text = perc.ToString();
    if(percentage >= 100f) StartCoroutine(WaitToLoad(.5f));
  }


  //Pretend loader if not web
  IEnumerator MobileLoadBar()
  {
    yield return new WaitForSeconds(2f);
    startTime = Time.time;
    while (true)
    {
      sliderDuration = 0;
      // Random.Range with ints excludes the max, so each frame draws a duration from 62 to 123
      // seconds. With 31 seconds elapsed and 62 drawn, t is 0.5 and progress moves halfway to 1.
      sliderDuration = Random.Range(62, 124);
      float t = (Time.time - startTime) / sliderDuration;
      progress = Mathf.SmoothStep(progress, 1f, t);
      progressBar.value = progress;
      progressPercent.text = Mathf.Round(progressBar.value * 100).ToString() + " %";
      if (progressBar.value >= .99f)
        break;
      yield return new WaitForEndOfFrame();
    }
    progressBar.value = 1;
    progressPercent.text = "100 %";
    StartCoroutine(WaitToLoad(.5f));
  }

  IEnumerator WaitToLoad(float amount)
  {
    yield return new WaitForSeconds(amount);
    Application.LoadLevel("Level1");
  }
}
