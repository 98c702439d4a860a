using UnityEngine;

public class VehicleControlSelection : MonoBehaviour
{

	public GameObject steeringWheel;

	public void Update()
	{
		
	// Rotate is relative, so the mouse y is added as degrees every frame and the wheel keeps
	// spinning.
	steeringWheel.transform.Rotate(0, 0, Input.mousePosition.y);		
		
	}
}
