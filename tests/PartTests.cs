/*
 * Exercises single parts in a loaded level: the vehicle's explosion and reset, the target spot
 * toggle, health damage, the int conversion, the box destroyer, screenshots and the timer.
 */
using UnityEngine;
using Xunit;

public class PartTests : Play
{
    [Fact]
    public void AnExplosionFlamesAndScoresOnceUntilResetAndTheSpotShowsOrHides()
    {
        Level1();
        VehicleHealth bus = GameObject.Find("Bus").GetComponent<VehicleHealth>();
        // A repeat explosion before Reset and an Obstacle trigger add nothing, so the score is
        // 500. After Reset the next explosion adds another 500.
        Do("trigger Bus Explosion", "trigger Bus Explosion", "trigger Bus Obstacle");
        Assert.True(bus.flames.activeSelf);
        Assert.Equal(500, ReferenceManager.I.scoreSystem.roundScore);
        Do("Bus Reset");
        Assert.False(bus.flames.activeSelf);
        Do("trigger Bus Explosion");
        Assert.Equal(1000, ReferenceManager.I.scoreSystem.roundScore);

        Do("TargetSpot[S] CheckIfTargetSpotShouldBeTurnedOn false");
        Assert.Null(GameObject.Find("TargetSpot[S]"));
        Do("TargetSpot[S] CheckIfTargetSpotShouldBeTurnedOn true");
        Assert.NotNull(GameObject.Find("TargetSpot[S]"));
    }

    [Fact]
    public void DamageLowersHealthAndLosesAtZero()
    {
        Level1();
        // Health starts at 100 here: 60 damage leaves 40 and the next 40 loses the game.
        Assert.DoesNotContain("Lost Game", Do("Health Damage 60"));
        Assert.Equal(40, Health.I.health);
        Assert.Contains("Lost Game", Do("Health Damage 40"));
    }

    [Fact]
    public void SmallPartsDoTheirOneThing()
    {
        Level1();
        Assert.Contains("= 1, 3", Do("GameManager FromInt 10"));
        Assert.Contains(31, GameManager.I.FromInt(-8));
        float woke = PerT.I.TimeSec;

        Transform windmill = GameObject.Find("Windmill").transform;
        Quaternion before = windmill.rotation;
        Do("collide AIBoxDestroyer Obstacle 1");
        Assert.Null(GameObject.Find("Obstacle"));
        Assert.NotEqual(before, windmill.rotation);
        // Each C press saves the next numbered screenshot at double size.
        Assert.Contains("Screenshot screenshot0.png at size x2", Do("key C"));
        Assert.Contains("Screenshot screenshot1.png at size x2", Do("key C"));
        Assert.True(GameObject.Find("GazPedal").activeSelf);
        // The timer must have advanced over the steps above.
        Assert.True(PerT.I.TimeSec > woke);
    }
}
