/*
 * Coordinates the start and end of play for the current vehicle, which it reaches through
 * ReferenceManager. OnPark ends a level: it sets up an ad, grades the run, records the stars,
 * freezes the vehicle and shows the score screen. DisablePlayer and EnablePlayer switch driving
 * input and the minute counter; DisablePlayer also switches off parking checks. FromInt turns a
 * bit mask, such as the layer constants, into the list of its set bit positions.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameManager : BMBSingleton<GameManager>
{
	// layer mask values
	public const int LM_NGUI = 1 << 8;
	/// <summary>
	/// Each constant sets only the bit of its layer number, so LM_MAP_FLOOR is 512. Masks combine
	/// with |, so LM_PLAYER | LM_VEHICLE is 3072.
	/// </summary>
	public const int LM_MAP_FLOOR = 1 << 9;
	public const int LM_PLAYER = 1 << 10;
	public const int LM_VEHICLE = 1 << 11;
	public const int LM_MAP_OBSTACLE = 1 << 12;
	public const int LM_POWER_UP = 1 << 13;
	public const int LM_TARGET_SPOT = 1 << 14;
	public const int LM_PLAYER_BODY = 1 << 15;

 
  // Cached
  private BC _bcEndRoundCheck;
  private BC _bcRoundStart;

  /// <summary>
  /// ParkingChecker calls this once the vehicle is within its distance, angle and speed limits.
  /// ParkingChecker is disabled here so its next Update does not call OnPark again.
  /// </summary>
  public void OnPark()
  {

    AdmobAd.Instance().Init("YOUR_ADMOB_AD_UNIT_ID");
    AdmobAd.Instance().LoadInterstitialAd();
    GameObject go = Instantiate(Resources.Load("housead")) as GameObject;
    go.name = "housead";

    int starsCnt;
    // ScoreWorkOut gives the star count, from 1 to 3, that OnLevelComplete takes.
    ReferenceManager.I.scoreSystem.ScoreWorkOut(out starsCnt);

    P_Levels.I.OnLevelComplete(starsCnt);
    DisablePlayer();
    GuiManager.I.FadeOutAll();

    GuiManager.I.FadeInAShitTone(P_ScoreScreen.PT);
		ParkingChecker.I.enabled = false;

    ReferenceManager.I.player.inGame = false;

    ParkingChecker.I.enabled = false;
	  P_Levels.I.ResetPlayer();
  }

  /// <summary>
  /// Tests the 32 bits from lowest up. For example, 5 (binary 101) gives [0, 2] and 0 gives an
  /// empty list.
  /// </summary>
  public List<int> FromInt(int num)
  {
    var indices = new List<int>();
    for (int i = 0; i < 32; i++)
      if ((num >> i & 1) == 1)
        indices.Add(i);
    return indices;
  }


  public void GetGameReady()
  {


      DisablePlayer();
	  
  }
	
	

  public void DisablePlayer()
  {
    if (ReferenceManager.I.carControl)
    {
      ReferenceManager.I.carControl.readUserInput = false;
    }
    else
    {
      Debug.LogError("We dont have the car control script to be able to turn it off");
    }
	  
	  
	  MinuteCounter.I.enabled = false;
	  // Out of play nothing parks, so a vehicle stopped near the spot after a crash or a menu scores nothing.
	  ParkingChecker.I.enabled = false;
	  
	  
	  if (ReferenceManager.I.carControl) ReferenceManager.I.carControl.StopCar();



  }//end method

  /// <summary>
  /// Expects ReferenceManager to hold a CarControl. Zeroing motor, brake and gear makes driving
  /// resume from rest instead of from inputs left over from before the freeze.
  /// </summary>
  public void EnablePlayer()
  {
    ReferenceManager.I.carControl.readUserInput = true;

	MinuteCounter.I.enabled = true;
    
    
    ReferenceManager.I.carControl.motorInput = 0f;
    ReferenceManager.I.carControl.brakeInput = 0f;
    ReferenceManager.I.carControl.gearInput = 0;
  


  }//end method

}//end class
