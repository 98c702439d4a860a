using UnityEngine;

public class GameStart : MonoBehaviour
{
	
	// Use this for initialization
	public void Start()
	{
		// The scene opens on the main menu, with driving input and the steering wheel turned off.
		GuiManager.I.FadeInAShitTone(P_MainMenu.PT);
		GameManager.I.DisablePlayer();
		
		P_HUD.I.steeringWheel.enabled = false;
	}//end method



}//end class
