// Stand-in for the AdMob plug-in, an ad service that is not rebuilt: it prints that an interstitial was asked for, and
// no ad shows.
using System;

public class AdmobAd
{
  private static readonly AdmobAd instance = new AdmobAd();

  public static AdmobAd Instance() { return instance; }

  public void Init(string adUnitId) { }

  public void LoadInterstitialAd() { Console.WriteLine("Ad: interstitial asked for"); }
}
