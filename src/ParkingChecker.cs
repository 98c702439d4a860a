using UnityEngine;

public class ParkingChecker : BMBSingleton<ParkingChecker>
{

  public enum TypeOfParking { Reverse, Normal }
  [Tooltip("Turn this on if you want to see the players angle and distance from the parking spot")]
  public bool debug = false;
  [Tooltip("This is the type of parking required, right now it is not implemented anymore but might be in the future")]
  public TypeOfParking CurrentParkingRequired = TypeOfParking.Reverse;
  private float _angle = 0;
  [Tooltip("This is the angle we are aiming for, if we are within this range then we are parked aslong as we are within distance also")]
  public float _angleThreshold = 0;
  [Tooltip("This is the distance we want to achieve before we can park")]
  public float _distThreshold = 0;
  [Tooltip("This is your current distance from the TargetSpot[S]")]
  [SerializeField]
  private float _distance = 0;

  protected override void Awake()
  {
    base.Awake();
    // These values override the Inspector: a car within 7.5 units and 15 degrees counts as parked.
    _distThreshold = 7.5f;
    _angleThreshold = 15f;
	
	 
	  
  }

  void Update()
  {
    // Parking is checked only while the car control component is enabled.
    if (ReferenceManager.I.carControl.enabled)
	{
	  CheckParking();
	} 
		
  }//end method

  void CheckParking()
  {
    //Here is the part where we do make sure the player is parked correctly.
    // get the angle for later check of distance and if we are within the proper angle and

    _angle = Vector3.Angle(TargetSpot.I.transform.forward, ReferenceManager.I.player.transform.forward);
    _distance = Vector3.Distance(ReferenceManager.I.player.transform.position, TargetSpot.I.transform.position);

    // we double check the distance from the target to determine if parking is even valid
    // if theres still extra distance then your not parked 
    // yup

   
    if (_distance < _distThreshold)
	{
	  // Either heading is accepted, forward or reversed. An angle of 170 is 10 from 180, so it
	  // passes a 15 threshold. Speed must also be under 1 unit per second.
	  if ((_angle < _angleThreshold || Mathf.Abs(_angle - 180) < _angleThreshold) && ReferenceManager.I.player.rigidbody.velocity.magnitude < 1.0f)
	  {
		  // This would fire every frame the conditions hold, but OnPark disables this component,
		  // which stops further Update calls.
		  GameManager.I.OnPark();
	  }
	}

    if (debug)
    {
      Debug.Log("Angle Is || " + _angle +
           " AngleThreshold Is || " + _angleThreshold +
           " Distance Threshold Is || " + _distThreshold);
    }
  }

}// end of class
