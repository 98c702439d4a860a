/*
 * Opens vehicle selection from the level list and checks that the cameras swap and that Next steps
 * through the camera positions. It also checks that selecting makes the truck the controlled
 * vehicle, and that returning places the truck at the level start with the follow camera on it.
 */
using UnityEngine;
using Xunit;

public class VehicleTests : Play
{
    [Fact]
    public void SelectionShowsEachVehicleInTurnAndTheSelectedOneGoesToTheLevelStart()
    {
        Level1();
        GameObject bus = GameObject.Find("Bus"), truck = GameObject.Find("Truck");
        Vector3 busPlace = bus.transform.position;
        Do("Level1 OnClick", "key Escape", "P_PauseMenu MainMenu", "P_MainMenu StartGame", "P_Levels VehicleSelectionMenu");
        Assert.True(P_VehicleSelection.PT.IsVisible && VehicleSelection.I.vehicleSelectionCam.activeSelf && !P_Levels.I.mainCamera.activeSelf);
        // Opening the selection only shows the bus and does not move it.
        Assert.Equal(busPlace, bus.transform.position);

        Assert.Contains("SelectText: \"Select\"", Do("P_VehicleSelection Next", "wait 0.5"));
        Assert.Equal(VehicleSelection.I.camPositions[1].position, VehicleSelection.I.vehicleSelectionCam.transform.position);
        Assert.Contains("SelectText: \"Selected\"", Do("P_VehicleSelection SelectVehicle"));
        Assert.Same(truck.GetComponent<CarControl>(), ReferenceManager.I.carControl);
        Assert.Contains("SelectText: \"Select\"", Do("P_VehicleSelection Next", "wait 0.5"));
        // A second Next wraps from the second camera position back to the first.
        Assert.Equal(VehicleSelection.I.camPositions[0].position, VehicleSelection.I.vehicleSelectionCam.transform.position);

        Do("P_VehicleSelection LoadLevels");
        Assert.True(P_Levels.PT.IsVisible && P_Levels.I.mainCamera.activeSelf && !VehicleSelection.I.vehicleSelectionCam.activeSelf);
        Assert.Equal(P_Levels.I.startingPosition.position, truck.transform.position);
        Assert.Same(truck.transform, CamSmoothFollow.I.target);
    }
}
