using UnityEngine;

public class P_Speakers : MonoBehaviour 
{
    [Tooltip("This is the speaker icon that will be on the game all the way through so that players can disable music whenever they want")]
	public UISprite speakerIcon;
	private UIButton speakerButton;

	/// <summary>
	/// Starts as on, whatever the current listener volume is.
	/// </summary>
	private bool speakerToggle = true;

	void Start () 
	{
		// The speaker icon must have a UIButton.
		speakerButton = speakerIcon.gameObject.GetComponent<UIButton>();	
	}
	
	public void ToggleSpeaker() //this is the toggle code, when you click on the speakers the audio will be disabled via this function!
	{
		speakerToggle = !speakerToggle;
		if(speakerToggle == true)
		{
			// Turning sound on sets full volume, not the value from the options slider.
			AudioListener.volume = 1;
			// Normal, hover and pressed sprites are set together so the icon does not change on
			// hover or press.
			speakerIcon.spriteName = "SoundOnclick";
			speakerButton.hoverSprite = "SoundOnclick";
			speakerButton.pressedSprite = "SoundOnclick";
		}
		else
		{
			AudioListener.volume = 0;
			speakerIcon.spriteName = "SoundOffclick";
			speakerButton.hoverSprite = "SoundOffclick";
			speakerButton.pressedSprite = "SoundOffclick";
		}
	}
}
