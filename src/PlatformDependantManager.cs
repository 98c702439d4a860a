/*
 * On Start, CheckPlatform activates every object in objectsToToggle. It calls only EnableObjects,
 * so the list is activated on every platform.
 */
using UnityEngine;

public class PlatformDependantManager : MonoBehaviour
{
	[Tooltip("This is for all the objects that are different from each platform so for example you will find something within P_HUD called GazPedal this is for mobile only so should be placed in here same with anything else that is mobile dependant, this will automaticaaly take care of all the tedious shit for you")]
	public GameObject[] objectsToToggle;
    
  public void Start()
  {
   CheckPlatform();
  }

	public void CheckPlatform()
	{
		EnableObjects();
	}

	/// <summary>
	/// Sets the same objects inactive; it is private, so it can only be called from within this
	/// class.
	/// </summary>
	private void DisableObjects()
	{
		foreach(GameObject go in objectsToToggle)
		{
			go.SetActive(false);
		}
	}
  
	private void EnableObjects()
	{
		foreach(GameObject go in objectsToToggle)
		{
			go.SetActive(true);
		}
	}
}
