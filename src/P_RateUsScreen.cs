using UnityEngine;

// This is the class to control the rate me app screen functionality, You can edit it as much as you want for what each button does

public class P_RateUsScreen : GuiBMB<P_RateUsScreen>
{
	/// <summary>
	/// 0 means the prompt may still be shown, and 1 means it has been answered.
	/// </summary>
	[Tooltip("If 0 we have not rated before if 1 we have rated"), HideInInspector]
	public int hasBeenRated = 0; //this is HIDDEN you cannot see it in the inspector however its function is stated above.
    [Tooltip("This is the link that the player will be re-directed too IF the press yes, check code for an example")]
	public string androidLink; // link to the android app when you put this on the store then come back and inputt the code here!
    [Tooltip("This is the link that the player will be re-directed too IF the press yes")]
	public string iosLink; // link to you IOS app

	void Start () 
	{
		// With no saved answer the field keeps its default of 0.
		if( PlayerPrefs.HasKey("RatedBefore") )
		{
			hasBeenRated = PlayerPrefs.GetInt( "RatedBefore" );
		}
	}

	// this is the first rate option and all the function calls it makes,
	public void YesToRateApp()
	{
		// Yes and no both store 1, so the prompt is not offered again after either answer.
		hasBeenRated = 1;
		PlayerPrefs.SetInt( "RatedBefore" , hasBeenRated );
		// Opens iosLink on iOS devices and androidLink everywhere else.
		Application.OpenURL ( Application.platform == RuntimePlatform.IPhonePlayer ? iosLink : androidLink );

		GuiManager.I.FadeOutAll();
		GuiManager.I.FadeInAShitTone( P_HUD.PT );

		ReferenceManager.I.carControl.readUserInput = true; // this is how the player can move! otherwise the game thinks that the player is still driving a bus.
	}

	// this is the function if the player presses no, it marks the app as rated so the player is not asked again and goes back to the game
	public void NoToRateApp()
	{
		hasBeenRated = 1;
		PlayerPrefs.SetInt( "RatedBefore" , hasBeenRated );

		GuiManager.I.FadeOutAll();
		GuiManager.I.FadeInAShitTone( P_HUD.PT );
		// Input was cut when the prompt opened, so it comes back on together with the HUD.
		ReferenceManager.I.carControl.readUserInput = true;
	}
}
