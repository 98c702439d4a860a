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
        for (int i = 0; i < 12; i++) Do("Level1 OnClick");
        Do("wait 1");
        Assert.False(P_RateUsScreen.PT.IsVisible);
    }

    [Fact]
    public void ArrowTurnsTowardTheTargetSpotOnlyWhileFartherThan15()
    {
        Level1();
        Transform arrow = LookAtTargetSpot.I.transform, spot = TargetSpot.I.transform;
        spot.position = arrow.position + new Vector3(20, 0, 0);
        Do("wait 0.1");
        Assert.True(Vector3.Angle(arrow.forward, new Vector3(1, 0, 0)) < 1);
        spot.position = arrow.position + new Vector3(0, 0, 10);
        Do("wait 0.1");
        Assert.True(Vector3.Angle(arrow.forward, new Vector3(1, 0, 0)) < 1);
    }
}
