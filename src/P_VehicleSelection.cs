using UnityEngine;

// this is the class to controll the vehicle selection class system... change this at your own peril, it was hard enough as it was
// to make this and let people select different vehicles.

public class P_VehicleSelection : GuiBMB<P_VehicleSelection>
{
	
	[Tooltip("This is the text on the button SELECT")]
	public UILabel selectedVehicleText;
	
	void Start () 
	{
	}

	public void SelectVehicle()
	{
		// The vehicle now being shown becomes the selected one.
		VehicleSelection.I.SelectedVehicle = VehicleSelection.I.PlayableVehicles[ VehicleSelection.I.currentVehicleIndex ];
		CheckIfVehicleIsAlreadySelected();
		// References are refreshed so components found through ReferenceManager belong to the new
		// vehicle.
		ReferenceManager.I.RefreshRefrences();
	}

	public void Next()
	{
		VehicleSelection.I.SelectNextVehicle();
		CheckIfVehicleIsAlreadySelected();
		ReferenceManager.I.RefreshRefrences();
	}

	void CheckIfVehicleIsAlreadySelected()
	{
	    // The button reads Selected only when the vehicle being shown is already the selected one.
	    if (VehicleSelection.I.SelectedVehicle == VehicleSelection.I.PlayableVehicles[VehicleSelection.I.currentVehicleIndex].gameObject)
	    {
	        selectedVehicleText.text = "Selected";
	    }
	    else
	    {
	        selectedVehicleText.text = "Select";
	    }
	}

	public void LoadLevels()
	{
		// Switches back from the selection camera that VehicleSelectionMenu turned on.
		P_Levels.I.mainCamera.SetActive(true);
		P_Levels.I.vehicleSelectionCamera.SetActive(false);
		GuiManager.I.FadeOutAll();
		GuiManager.I.FadeInAShitTone(P_Levels.PT);
		
		// The vehicle goes to the level start and the follow camera targets it before any level is
		// chosen.
		PlaceVehicleAtStartingPosition();
		CamSmoothFollow.I.target = VehicleSelection.I.SelectedVehicle.GetComponent<Transform>();
	}

	public void PlaceVehicleAtStartingPosition()
	{
		VehicleSelection.I.SelectedVehicle.transform.position = P_Levels.I.startingPosition.position;
		VehicleSelection.I.SelectedVehicle.transform.rotation = P_Levels.I.startingPosition.localRotation;
	}

	public void EnableSelectedVehicle()
	{
		// LoadSelectedLevel calls this last, after the vehicle is placed and braked.
		ReferenceManager.I.carControl.readUserInput = true; // this enables the player to use the vehicle
	}

}
