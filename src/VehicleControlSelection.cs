using UnityEngine;

public class VehicleControlSelection : MonoBehaviour
{

	public GameObject steeringWheel;

	public void Update()
	{
		
	// The wheel's angle in degrees is the mouse y, so it follows the mouse and holds still with it.
	steeringWheel.transform.localRotation = Quaternion.Euler(0, 0, Input.mousePosition.y);		
		
	}
}
