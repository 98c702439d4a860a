/*
 * Ends a run when the vehicle hits something. A collision with an object not tagged Player or
 * Floor fails the run if its relative speed is high enough, or if health is at or below zero while
 * in game. OnFail sets up an ad once per life, freezes the vehicle, shows the lost screen and
 * lights the fire object. ResetHealth restores 100 health and re-arms the ad.
 */
using System.Collections;
using UnityEngine;

public class Player_Health : MonoBehaviour
{

  private bool _canBeHit = true;
  public float MPlayerHealth = 0f;
  public GameObject fire;
	
	public bool triggered;

  public void Start()
  {
    DisableFire();
  }

    public void OnCollisionEnter(Collision hit)
    {
	  if (hit.gameObject.tag == "Player" || hit.gameObject.tag == "Floor") return;
      // sqrMagnitude skips the square root, so 0.1 means a speed of about 0.32. A velocity of
      // (0.3, 0, 0) gives 0.09 and passes; (0.4, 0, 0) gives 0.16 and fails.
      if (hit.relativeVelocity.sqrMagnitude >= 0.1f && _canBeHit)
      {
        Debug.Log("Failed: " +hit.relativeVelocity.sqrMagnitude + " is > 0.1f || _canBeHit = " + _canBeHit);
        OnFail();
      }
      P_HUD.I.UpdateHealthBar();
      if (MPlayerHealth <= 0.0f && ReferenceManager.I.player.inGame) OnFail();
    }

	
    private void OnFail()
    {
		// triggered limits the ad setup to once, even when both checks in one collision call
		// OnFail.
		if (!triggered){
	  AdmobAd.Instance().Init("YOUR_ADMOB_AD_UNIT_ID");
	  AdmobAd.Instance().LoadInterstitialAd();
	  GameObject go = Instantiate(Resources.Load("housead")) as GameObject;
	  go.name = "housead";
			triggered = true;
		}
		GameManager.I.DisablePlayer();
		GuiManager.I.FadeOutAll();
		GuiManager.I.FadeInAShitTone(P_YouLostScreen.PT);
        ReferenceManager.I.player.inGame = false;
		EnableFire();
    }

    public void ResetHealth()
    {
			triggered = false;
      MPlayerHealth = 100;
      DisableFire();
		
    }

    IEnumerator WaitForHealth()
    {
      yield return new WaitForSeconds(1f);
      _canBeHit = true;
    }


	public void EnableFire()
	{
		fire.SetActive(true);
	}

	public void DisableFire()
	{
		fire.SetActive(false);
	}

	public IEnumerator TurnOffFire()
	{
		yield return new WaitForSeconds(1f);
		DisableFire();
	}
}//end class
