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
		BMBSingleton<VehicleSelection>.I.SelectedVehicle = BMBSingleton<VehicleSelection>.I.PlayableVehicles[ BMBSingleton<VehicleSelection>.I.currentVehicleIndex ];
		CheckIfVehicleIsAlreadySelected();
		// References are refreshed so components found through ReferenceManager belong to the new
		// vehicle.
		BMBSingleton<ReferenceManager>.I.RefreshRefrences();
	}

	public void Next()
	{
		BMBSingleton<VehicleSelection>.I.SelectNextVehicle();
		CheckIfVehicleIsAlreadySelected();
		BMBSingleton<ReferenceManager>.I.RefreshRefrences();
	}

	void CheckIfVehicleIsAlreadySelected()
	{
	    // The button reads Selected only when the vehicle being shown is already the selected one.
	    if (BMBSingleton<VehicleSelection>.I.SelectedVehicle == BMBSingleton<VehicleSelection>.I.PlayableVehicles[BMBSingleton<VehicleSelection>.I.currentVehicleIndex].gameObject)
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
		BMBSingleton<CamSmoothFollow>.I.target = BMBSingleton<VehicleSelection>.I.SelectedVehicle.GetComponent<Transform>();
	}

	public void PlaceVehicleAtStartingPosition()
	{
		BMBSingleton<VehicleSelection>.I.SelectedVehicle.transform.position = P_Levels.I.startingPosition.position;
		BMBSingleton<VehicleSelection>.I.SelectedVehicle.transform.rotation = P_Levels.I.startingPosition.localRotation;
	}

	public void EnableSelectedVehicle()
	{
		// LoadSelectedLevel calls this last, after the vehicle is placed and braked.
		BMBSingleton<ReferenceManager>.I.carControl.readUserInput = true; // this enables the player to use the vehicle
	}

}
