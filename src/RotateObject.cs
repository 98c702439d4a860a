using UnityEngine;

public class RotateObject : MonoBehaviour
{

	public float rotateSpeed = 25f;
	
	// Use this for initialization
	private void Start()
	{
		// Start sets rotateSpeed to 25, replacing any Inspector value.
		rotateSpeed = 25;

	}

	// Update is called once per frame
	public void Update () {
		transform.Rotate(0f, rotateSpeed * Time.deltaTime, 90 * Time.deltaTime);
	}

}
