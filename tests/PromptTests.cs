using UnityEngine;
using Xunit;

public class PromptTests : Play
{
    [Theory]
    [InlineData("YesToRateApp", true)]
    [InlineData("NoToRateApp", false)]
    public void TwelfthLevelStartStopsTheVehicleThenAsksForARatingOnce(string answer, bool opensStore)
    {
        Level1();
        for (int i = 1; i < 12; i++) Do("Level1 OnClick");
        Do("Level1 OnClick");
        Assert.False(P_RateUsScreen.PT.IsVisible);
        Do("wait 0.7", "ReferenceManager PressedGas", "wait 0.5");
        Assert.True(P_RateUsScreen.PT.IsVisible);
        Assert.Equal(Vector3.zero, ReferenceManager.I.player.rigidbody.velocity);

        Assert.Equal(opensStore, Do("P_RateUsScreen " + answer).Contains("Opened market://"));
        Assert.True(P_HUD.PT.IsVisible && ReferenceManager.I.carControl.readUserInput);
        Level1();
        for (int i = 0; i < 12; i++) Do("Level1 OnClick");
        Do("wait 1");
        Assert.False(P_RateUsScreen.PT.IsVisible);
    }
}
