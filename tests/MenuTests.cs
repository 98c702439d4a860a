using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void MobilePreloaderFillsTheBarAfterTwoSecondsThenLoadsTheGame()
    {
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
        Program.Start("http://www.y8.com/games/parking");
        Assert.Contains("PreLoader/Percent: \"50\"", Do("wait 1.5"));
        Assert.Contains("PreLoader/Percent: \"100\"", Do("wait 1.5"));
        Assert.Contains("screens: P_MainMenu", Do("wait 1"));
    }

    [Fact]
    public void GameStartsOnTheMainMenuWithInputAndSteeringWheelOff()
    {
        Level1();
        Assert.True(Shows(P_MainMenu.PT));
        Assert.False(ReferenceManager.I.carControl.readUserInput);
        Assert.False(P_HUD.I.steeringWheel.enabled);
    }

    [Fact]
    public void MainMenuScreensOpenAndComeBack()
    {
        Level1();
        Assert.Contains("Ad: interstitial asked for", Do("P_MainMenu StartGame"));
        Assert.True(Shows(P_Levels.PT));
        Assert.False(Shows(P_MainMenu.PT) || P_MainMenu.PT.GetComponent<UIPanel>().enabled);
        Assert.DoesNotContain("Ad:", Do("P_Levels Back", "P_MainMenu StartGame"));
        foreach (string screen in new[] { "P_Levels Back", "P_MainMenu Tutorial", "P_Tutorial Continue", "P_MainMenu Options", "P_Options Back", "P_MainMenu Credits" })
            Do(screen);
        Assert.True(Shows(P_Credits.PT));
        Assert.Contains("screens: P_MainMenu\n", Do("P_MainMenu Back"));
    }
}
