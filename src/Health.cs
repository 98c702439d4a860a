/*
 * Subtracts damage from a health value that starts at 100; at 0 or below LoseHealth calls
 * LoseGame, which only logs.
 */
using UnityEngine;

public class Health : BMBSingleton<Health>
{
	public int health = 100;
	public int damage = 0;

  public void  LoseHealth(int amount)
  {
    health -= amount;
    if (health <= 0) LoseGame();
  }

  public void Damage(int amount)
  {
    LoseHealth(amount);
  }

  public void LoseGame()
  {
    Debug.LogError("Lost Game");
  }
	
	
}//end class
