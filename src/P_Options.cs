using UnityEngine;

// this is the option scene for the game, this is to defined all the options the player
// has during the game, for example, changing the sound of the game, the difficulty, or toggling
// fullscreen.

public class P_Options : GuiBMB<P_Options> // you find this class in the option window!
{
    [SerializeField, Tooltip("This is the label for volume")]
    private UILabel _volumeLabel;
    [SerializeField, Tooltip("This is the slider for volume")]
    private UISlider _volumeSlider;
    [Tooltip("This is the label for the volume slider")]
    [SerializeField]
    private UILabel _volumeSliderLabel;

    //Set volume etc to defauls first time
    private void Start()
    {
        // Forces the lowest quality level on every start, over any earlier choice.
        QualitySettings.SetQualityLevel(0);

        _volumeSlider.onChange.Add(new EventDelegate(OnVolumeSliderChange)); // This sets the volume, whenever setting the volume to 0 then no music
        // On a first run there is no saved volume, so it starts at full (1).
        _volumeSlider.value = PlayerPrefs.GetFloat("Volume", 1);
        // Called directly as well, so the label, listener volume and saved value match the slider
        // even if setting the value raised no change.
        OnVolumeSliderChange();
    }

    public void ToggleFullscreen()
    {
        if (Screen.fullScreen) // This function is toggling the application full screen
        {
            // Leaving fullscreen always drops to a fixed 800x600 window.
            Screen.SetResolution(800, 600, false);
        }
        else
        {
            Resolution screen = Screen.currentResolution;
            // Going fullscreen uses the display's current resolution and refresh rate.
            Screen.SetResolution(screen.width, screen.height, true, screen.refreshRate);
        }
    }

    public void OnVolumeSliderChange()
    {
        // The slider runs 0..1 and shows a whole percent, so 0.456 reads 46 and exactly 0 reads
        // Off.
        _volumeSliderLabel.text = _volumeSlider.value > 0 ? Mathf.RoundToInt(_volumeSlider.value * 100).ToString() : "Off";
        AudioListener.volume = _volumeSlider.value;

        // Saved on every change so the next Start restores it.
        PlayerPrefs.SetFloat( "Volume" , _volumeSlider.value );
    } // Volume slider controls volume

    public void Easy()
    {
        P_Difficulty.I.SelectedDifficulty = P_Difficulty.Difficulty.Easy;
    }

    public void Medium()
    {
        P_Difficulty.I.SelectedDifficulty = P_Difficulty.Difficulty.Medium;
    }

    public void Hard()
    {
        P_Difficulty.I.SelectedDifficulty = P_Difficulty.Difficulty.Hard;
    }

    public void Back()
    {
        GuiManager.I.GoBack(); // a function for going back to the last page!
    }
}
