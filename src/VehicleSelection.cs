/*
 * Moves the selection camera between preset positions. SelectNextVehicle starts a coroutine that
 * glides the camera from the current index's position to the next index's over camMoveSpeed
 * seconds. As the glide starts, both indices step forward and wrap at the end of camPositions.
 */
using UnityEngine;
using System.Collections;

public class VehicleSelection : BMBSingleton<VehicleSelection>
{
    [Tooltip("This is the camera used for the vehicle selection")]
	public GameObject vehicleSelectionCam;
    
    [Tooltip("this is the index of the current camera position within the Cam Positions array ALWAYS needs to be 0")]
	public int currentVehicleIndex = 0;
    
    [Tooltip ("This is the next vehicle index always need to be set to 1 more than current vehicle cam")]
	private int nextVehicleIndex = 1;
    
    [Tooltip("The speed from 0-1 we want the camera to move")]
	public float camMoveSpeed = 0f;
	
    [Tooltip("The positions of each camera, just use empty game objects ")]
	public Transform[] camPositions;
    
    
    [Tooltip("This is the vehicles you will put in there, make sure that each vehicle is a duplicate of the main vehicle, Rename it and save it as a seperate prefab, but also make sure that the vehicles in here are the ACTUAL vehicles the player will use")]
	public GameObject[] PlayableVehicles;

    [Tooltip("This is the currently selected vehicle")]
    public GameObject SelectedVehicle;

  private bool moving;


  public void Start()
  {
    P_VehicleSelection.I.SelectVehicle();
  }
	

	private IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
	{
		SwitchToNextVehicle();
		var i = 0.0f;
		// time is a duration in seconds: 2 gives a rate of 0.5, so at 60 fps the glide takes about
		// 120 frames. A time of 0 makes the rate infinite, and the camera lands at the end on the
		// first frame because Lerp clamps.
		var rate = 1.0f / time;
		while (i < 1.0f)
		{
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return new WaitForEndOfFrame();
		}
	}


	public void SelectNextVehicle()
	{
		StartCoroutine(MoveObject(vehicleSelectionCam.transform, camPositions[currentVehicleIndex].position, camPositions[nextVehicleIndex].position, camMoveSpeed));
	}

	private void SwitchToNextVehicle()
	{
		// With three positions, the (current, next) pair goes from (0,1) to (1,2) to (2,0) and
		// back to (0,1).
		if (nextVehicleIndex >= camPositions.Length - 1)
		{
			nextVehicleIndex = 0;
		}
		else
		{
			nextVehicleIndex ++;
		}
		
		if (currentVehicleIndex >= camPositions.Length - 1)
		{
			currentVehicleIndex = 0;
		}
		else
		{
			currentVehicleIndex ++;
		}
	}
}
