/*
 * The first time a trigger tagged Explosion enters, lights the flames and adds 500 to the current
 * vehicle's round score. hitBefore blocks repeats until Reset turns the flames off and clears it.
 */
using UnityEngine;

public class VehicleHealth : BMBList<VehicleHealth>
{

    public GameObject flames;
    private bool hitBefore = false;


  void OnTriggerEnter(Collider col)
    {
        if (col.collider.tag == "Explosion" && !hitBefore)
        {
	      Debug.Log("We got hit!");	
          EnableFlames();
          AddScore();
          HasBeenHit();
        }
    }

    void HasBeenHit()
    {
        hitBefore = true;
    }

    void ResetHitBool()
    {
        hitBefore = false;
    }

    void EnableFlames()
    {
        flames.SetActive(true);
    }

    void DisableFlames()
    {
        flames.SetActive(false);
    }

    void AddScore()
    {
		ReferenceManager.I.scoreSystem.AddScore(500);
    }

    public void Reset()
    {
        DisableFlames();
        ResetHitBool();
    }
}
