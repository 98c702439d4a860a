/*
 * Covers start-up and the menus: the two preloaders, started through Program.Start with an empty
 * or a web page address, then the main menu's screens, the options and the speaker button. The
 * text Do returns holds label values and a "screens:" line naming the visible screens, which the
 * tests match.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void MobilePreloaderFillsTheBarAfterTwoSecondsThenLoadsTheGame()
    {
        // With no page address the preloader stays blank for about two seconds before the bar
        // fills. The loop polls in quarter-second steps, up to 15 seconds, until the label reads
        // 100 %.
        Program.Start("");
        Assert.DoesNotContain("Percent", Do("wait 1.9"));
        string shown = "";
        for (int i = 0; i < 60 && !shown.Contains("Percent: \"100 %\""); i++) shown = Do("wait 0.25");
        Assert.Contains("Percent: \"100 %\"", shown);
        Assert.Contains("screens: P_MainMenu", Do("wait 1"));
    }

    [Fact]
    public void WebPreloaderFollowsTheStreamThenLoadsTheGame()
    {
        // With a web address the percent follows the stream: 50 at 1.5 seconds and 100 at 3, then
        // the main menu a second later.
        Program.Start("http://www.y8.com/games/parking");
        Assert.Contains("PreLoader/Percent: \"50\"", Do("wait 1.5"));
        Assert.Contains("PreLoader/Percent: \"100\"", Do("wait 1.5"));
        Assert.Contains("screens: P_MainMenu", Do("wait 1"));
    }

    [Fact]
    public void GameStartsOnTheMainMenuWithInputAndSteeringWheelOff()
    {
        Level1();
        Assert.True(P_MainMenu.PT.IsVisible);
        Assert.False(ReferenceManager.I.carControl.readUserInput);
        Assert.False(P_HUD.I.steeringWheel.enabled);
    }

    [Fact]
    public void MainMenuScreensOpenAndComeBack()
    {
        Level1();
        // Only the first StartGame asks for an interstitial, and the main menu's panel must be
        // switched off as well as hidden.
        Assert.Contains("Ad: interstitial asked for", Do("P_MainMenu StartGame"));
        Assert.True(P_Levels.PT.IsVisible);
        Assert.False(P_MainMenu.PT.IsVisible || P_MainMenu.PT.GetComponent<UIPanel>().enabled);
        Assert.DoesNotContain("Ad:", Do("P_Levels Back", "P_MainMenu StartGame"));
        // Pairs of a press and the one screen expected after it. The trailing newline means that
        // screen must end the line, so no other screen is listed with it.
        string[] presses = { "P_Levels Back", "P_MainMenu", "P_MainMenu Tutorial", "P_Tutorial", "P_Tutorial Continue", "P_MainMenu",
            "P_MainMenu Options", "P_Options", "P_Options Back", "P_MainMenu", "P_MainMenu Credits", "P_Credits", "P_MainMenu Back", "P_MainMenu" };
        for (int i = 0; i < presses.Length; i += 2)
            Assert.Contains("screens: " + presses[i + 1] + "\n", Do(presses[i]));
        // Calling Options directly and running one frame must leave its panel visible and enabled.
        P_MainMenu.I.Options();
        Host.Frame();
        Assert.True(P_Options.PT.IsVisible && P_Options.PT.GetComponent<UIPanel>().enabled);
    }

    [Fact]
    public void OptionsSetAndSaveTheVolumeToggleFullScreenAndSetTheDifficulty()
    {
        Level1();
        Assert.Equal(0, QualitySettings.GetQualityLevel());
        // 0.456 shows as 46 and 0 as Off. The Off label and the zero volume must survive reloading
        // the menu.
        Assert.Contains("VolumeValue: \"46\"", Do("VolumeSlider value 0.456"));
        Assert.Contains("VolumeValue: \"Off\"", Do("VolumeSlider value 0"));
        Assert.Equal(0, AudioListener.volume);
        Level1();
        Assert.Equal("Off", GameObject.Find("VolumeValue").GetComponent<UILabel>().text);
        Assert.Equal(0, AudioListener.volume);

        // Full screen switches to 1920 by 1080 and back to 800 by 600.
        Do("P_Options ToggleFullscreen");
        Assert.True(Screen.fullScreen && Screen.width == 1920 && Screen.height == 1080);
        Do("P_Options ToggleFullscreen");
        Assert.False(Screen.fullScreen || Screen.width != 800 || Screen.height != 600);
        foreach (P_Difficulty.Difficulty level in new[] { P_Difficulty.Difficulty.Hard, P_Difficulty.Difficulty.Easy, P_Difficulty.Difficulty.Medium })
        {
            Do("P_Options " + level);
            Assert.Equal(level, P_Difficulty.I.SelectedDifficulty);
        }
    }

    [Fact]
    public void SpeakerTogglesTheVolumeAndItsIcon()
    {
        Level1();
        // The speaker flips the volume between 0 and 1 and swaps the icon's pressed sprite to
        // match.
        Assert.Contains("SpeakerIcon: SoundOffclick", Do("Speakers ToggleSpeaker"));
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal("SoundOffclick", GameObject.Find("SpeakerIcon").GetComponent<UIButton>().pressedSprite);
        Assert.Contains("SpeakerIcon: SoundOnclick", Do("Speakers ToggleSpeaker"));
        Assert.Equal(1, AudioListener.volume);
    }
}
