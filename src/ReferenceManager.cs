/*
 * Holds the components of the vehicle chosen in VehicleSelection, so other scripts can reach them
 * through I. Start fills the fields at once and again one second later. Each fill overwrites all
 * five fields from SelectedVehicle. After SelectedVehicle changes, the fields keep the old
 * vehicle's components until RefreshRefrences runs again.
 */
using UnityEngine;
using System.Collections;

public class ReferenceManager : BMBSingleton<ReferenceManager>
{
	[Tooltip("These are the references to the current vehicle as each vehicle has its own scripts")]
	public CarControl carControl;
    
	[Tooltip("These are the references to the current vehicle as each vehicle has its own scripts")]
	public Player_Health playerHealth;

	[Tooltip("These are the references to the current vehicle as each vehicle has its own scripts")]
	public Player player;

	[Tooltip("These are the references to the current vehicle as each vehicle has its own scripts")]
	public ScoreSystem scoreSystem;

	[Tooltip("These are the references to the current vehicle as each vehicle has its own scripts")]
	public JetSoundController jetSounds;


    public void Start()
    {
	  StartCoroutine(WaitToGetReferences());
	  RefreshRefrences();
    }

	IEnumerator WaitToGetReferences()
	{
		yield return new WaitForSeconds(1f);
		RefreshRefrences();
	}
    
    
    /// <summary>
    /// This Refreshes the scene by getting all fo the components we need in play for this based off of the current selected vehicle that was picked
    /// </summary>
    public void RefreshRefrences()
    {
      // GetComponent gives null for any component the vehicle lacks, and a null SelectedVehicle
      // throws here.
      carControl = VehicleSelection.I.SelectedVehicle.GetComponent<CarControl>();
	  playerHealth = VehicleSelection.I.SelectedVehicle.GetComponent<Player_Health>();
	  player = VehicleSelection.I.SelectedVehicle.GetComponent<Player> ();
	  scoreSystem = VehicleSelection.I.SelectedVehicle.GetComponent<ScoreSystem>();
	  jetSounds = VehicleSelection.I.SelectedVehicle.GetComponent<JetSoundController>();
    }

  /// <summary>
  /// The pedal methods forward to whichever CarControl the last refresh found.
  /// </summary>
  public void PressedGas()
  {
    carControl.PressedGas();
  }

  public void ReleaseGas()
  {
    carControl.ReleasedGas();
  }

  public void PressedBrake()
  {
    carControl.PressedBrake();
  }

  public void ReleasedBrake()
  {
    carControl.ReleasedBrake();
  }
}
