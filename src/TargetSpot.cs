/*
 * Shows or hides this target spot object. The coroutine waits one second, then keeps it active
 * only when roundScore is at least 500, the amount one VehicleHealth hit adds.
 */
using UnityEngine;
using System.Collections;

public class TargetSpot : BMBSingleton<TargetSpot>
{
 

  void Start()
    {
	  
    }

	void OnEnable()
	{ 

    }

  public void CheckIfTargetSpotShouldBeTurnedOn(bool check)
  {
    Debug.Log("Enabled = :: " + check);
    ThisT.gameObject.SetActive(check);
  }

  IEnumerator CR_CheckIfWeShouldEnableTargetSpot()
  {
    yield return new WaitForSeconds(1f);
    CheckIfTargetSpotShouldBeTurnedOn(ReferenceManager.I.scoreSystem.roundScore >= 500);
  }
}
