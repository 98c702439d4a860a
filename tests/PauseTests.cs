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
        Vector3 stopped = bus.position;
        Do("wait 1");
        Assert.True(Shows(P_PauseMenu.PT));
        Assert.Equal(stopped, bus.position);

        Do("P_PauseMenu Continue", "wait 0.2");
        Assert.True(Shows(P_HUD.PT) && !Shows(P_PauseMenu.PT));
        Assert.NotEqual(stopped, bus.position);

        Do("key Escape", "P_PauseMenu MainMenu", "wait 1");
        Assert.True(Shows(P_MainMenu.PT) && !Shows(P_HUD.PT));
        Assert.Equal(1, Time.timeScale);
    }
}
