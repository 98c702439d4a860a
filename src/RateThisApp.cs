using UnityEngine;

public class RateThisApp : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
	
	}
}
