/*
 * Drives level one, pauses with Escape, resumes, pauses again and quits to the main menu, checking
 * which screen shows, whether the vehicle moves and the time scale.
 */
using UnityEngine;
using Xunit;

public class PauseTests : Play
{
    [Fact]
    public void EscapePausesContinueResumesAndMainMenuStays()
    {
        Level1();
        Do("Level1 OnClick", "ReferenceManager PressedGas", "key Escape");
        Transform bus = ReferenceManager.I.player.transform;
        // Captured right after Escape; a second later the position must be unchanged, so movement
        // is frozen, not only hidden behind the menu.
        Vector3 stopped = bus.position;
        Do("wait 1");
        Assert.True(P_PauseMenu.PT.IsVisible);
        Assert.Equal(stopped, bus.position);

        Do("P_PauseMenu Continue", "wait 0.2");
        Assert.True(P_HUD.PT.IsVisible && !P_PauseMenu.PT.IsVisible);
        Assert.NotEqual(stopped, bus.position);

        Do("wait 0.9", "key Escape", "P_PauseMenu MainMenu", "wait 1");
        Assert.True(P_MainMenu.PT.IsVisible && !P_HUD.PT.IsVisible && Level(1).Stars == 0);
        Assert.Equal(1, Time.timeScale);
    }
}
