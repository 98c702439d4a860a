/*
 * Starts level one eleven times, then checks that the rating prompt waits for driving on the
 * twelfth start and halts the vehicle. The yes answer opens the current platform's store and the
 * no answer opens nothing. Both return to the HUD with input on, and the prompt stays hidden after
 * a reload.
 */
using UnityEngine;
using Xunit;

public class PromptTests : Play
{
    [Theory]
    [InlineData("YesToRateApp", RuntimePlatform.Android, "Opened market://")]
    [InlineData("YesToRateApp", RuntimePlatform.IPhonePlayer, "Opened itms-apps://")]
    [InlineData("NoToRateApp", RuntimePlatform.Android, null)]
    public void TwelfthLevelStartStopsTheVehicleThenAsksForARatingOnce(string answer, RuntimePlatform device, string store)
    {
        Level1();
        Host.Device(device);
        // Eleven starts here make the next click the twelfth.
        for (int i = 1; i < 12; i++) Do("Level1 OnClick");
        Do("Level1 OnClick");
        Assert.False(P_RateUsScreen.PT.IsVisible);
        Do("wait 0.7", "ReferenceManager PressedGas", "wait 0.5");
        Assert.True(P_RateUsScreen.PT.IsVisible);
        Assert.Equal(Vector3.zero, ReferenceManager.I.player.rigidbody.velocity);

        string said = Do("P_RateUsScreen " + answer);
        Assert.Equal(store != null, said.Contains("Opened"));
        // For the no answer the store is null, so this passes trivially and the check above alone
        // shows nothing was opened.
        Assert.Contains(store ?? "", said);
        Assert.True(P_HUD.PT.IsVisible && ReferenceManager.I.carControl.readUserInput);
        Level1();
        for (int i = 0; i < 12; i++) Do("Level1 OnClick");
        Do("wait 1");
        Assert.False(P_RateUsScreen.PT.IsVisible);
    }
}
