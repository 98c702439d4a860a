/*
 * Each frame, turns this object to face the object named TargetSpot[S] while it is more than 15
 * units away, and stops turning once closer. Start finds the target once; GetTargetSpot can be
 * called again to find a new one. Without a target, Update does nothing.
 */
using UnityEngine;

public class LookAtTargetSpot : BMBSingleton<LookAtTargetSpot>
{
	// Use this for initialization
	
	public GameObject _targetSpot;
	private float distance;
	void Start () 
	{
		GetTargetSpot();
	}

	public void GetTargetSpot()
	{
		_targetSpot = GameObject.Find("TargetSpot[S]");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (_targetSpot == null) return;

		distance = Vector3.Distance(transform.position, _targetSpot.transform.position);
		if (distance > 15.0f)
		{
			transform.LookAt(_targetSpot.transform.position);
		}
	}
}
