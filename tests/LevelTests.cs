/*
 * Drives the parking game through the Play base's helpers and checks level unlocking, level setup,
 * driving, the target arrow, parking, crashing and finishing the game. Level1 brings up the main
 * menu. Do sends named clicks, waits, mouse moves and collisions. Park is always followed by the
 * score screen's Continue. Several tests first seed the CurrentLevelGui preference so that more
 * levels are open before the menu loads, and the crash test searches the text Do returns for ad
 * lines.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
    [Fact]
    public void FirstRunUnlocksOnlyLevelOneAndALockedLevelCannotBeChosen()
    {
        Level1();
        // On a first run only Level1 has its lock sprite hidden, and Level1's first star still
        // shows the sprite named below.
        Assert.Equal("2", GameObject.Find("Level2/Number").GetComponent<UILabel>().text);
        Assert.False(GameObject.Find("Level1/Lock").GetComponent<UISprite>().enabled);
        Assert.True(GameObject.Find("Level2/Lock").GetComponent<UISprite>().enabled);
        Assert.Equal("Icon_BW_0003", GameObject.Find("Level1/Star1").GetComponent<UISprite>().spriteName);
        // Clicking the still locked Level2 must leave the level list up and the player out of the
        // game.
        Do("P_MainMenu StartGame", "Level2 OnClick");
        Assert.True(P_Levels.PT.IsVisible);
        Assert.False(ReferenceManager.I.player.inGame);
    }

    [Fact]
    public void LevelsUnlockOnlyFromTheHighestAndTheOverrunIsHeldAtTheLastLevel()
    {
        // Seeded with 2, so replaying Level1 must not raise the unlocked count past 2.
        PlayerPrefs.SetInt("CurrentLevelGui", 2);
        Level1();
        Do("Level1 OnClick");
        Park();
        Assert.Equal(2, P_Levels.I.LevelUnlockedCnt);
        Do("P_ScoreScreen Continue", "Level2 OnClick");
        Park();
        // Winning 2 and then 3 pushes the saved value to 4, one past the last level, yet after a
        // reload the current level is held at 3.
        Do("P_ScoreScreen Continue", "Level3 OnClick");
        Park();
        Assert.Equal(4, PlayerPrefs.GetInt("CurrentLevelGui"));
        Assert.True(P_Levels.I.OnHighestLevel);
        Level1();
        Assert.Equal(3, P_Levels.I.CurrentLevelCnt);
    }

    [Fact]
    public void PlayingALevelLaysItOutAndStartsTheTimerWithTheVehicleBrakedAtTheStart()
    {
        PlayerPrefs.SetInt("CurrentLevelGui", 2);
        Level1();
        Do("Level2 OnClick");
        Transform bus = ReferenceManager.I.player.transform;
        // Level2 puts the spot at (20, 0, 0) and the bus on the level's starting position.
        Assert.Equal(new Vector3(20, 0, 0), TargetSpot.I.transform.position);
        Assert.Equal(P_Levels.I.startingPosition.position, bus.position);
        Assert.True(P_HUD.PT.IsVisible && P_HUD.I.steeringWheel.enabled && ParkingChecker.I.enabled);
        // The timer starts just under 40 and loses about one per second, while the handbrake input
        // of 1 keeps the bus on its start through the wait.
        Assert.InRange(MinuteCounter.I.timer, 39, 39.9f);
        Assert.Equal(1, P_HUD.I.healthBar.value);
        Assert.Equal(1, ReferenceManager.I.carControl.handbrakeInput);
        Assert.Same(bus, CamSmoothFollow.I.target);
        Assert.True(ReferenceManager.I.carControl.readUserInput && ReferenceManager.I.player.inGame);
        Do("wait 1");
        Assert.Equal(P_Levels.I.startingPosition.position, bus.position);
        Assert.InRange(MinuteCounter.I.timer, 38, 38.9f);
    }

    [Fact]
    public void GasMovesTheVehicleBrakeStopsItAndTheMouseTurnsTheWheel()
    {
        Level1();
        // Half a second of gas must give a forward speed above 3, and a mouse move of 30 turns the
        // wheel 30 degrees about z.
        Do("Level1 OnClick", "ReferenceManager PressedGas", "wait 0.5", "mouse 0 30");
        Rigidbody bus = ReferenceManager.I.player.rigidbody;
        Assert.True(bus.velocity.z > 3);
        // Braking must stop the bus at once, to exactly zero velocity.
        Do("ReferenceManager PressedBrake", "ReferenceManager ReleaseGas");
        Assert.Equal(Vector3.zero, bus.velocity);
        Assert.Equal(Quaternion.Euler(0, 0, 30), P_HUD.I.steeringWheel.transform.rotation);
    }

    [Fact]
    public void ArrowTurnsTowardTheTargetSpotOnlyWhileFartherThan15()
    {
        Level1();
        Transform arrow = LookAtTargetSpot.I.transform, spot = TargetSpot.I.transform;
        // The arrow first turns toward a spot 20 to its +x. A spot moved to 10 ahead, inside 15,
        // must leave it still pointing along +x.
        spot.position = arrow.position + new Vector3(20, 0, 0);
        Do("wait 0.1");
        Assert.True(Vector3.Angle(arrow.forward, new Vector3(1, 0, 0)) < 1);
        spot.position = arrow.position + new Vector3(0, 0, 10);
        Do("wait 0.1");
        Assert.True(Vector3.Angle(arrow.forward, new Vector3(1, 0, 0)) < 1);
    }

    /// <summary>
    /// Distance 7 parks and 8 does not. Headings 0 and 170 park while 20 and 160 do not, so either
    /// direction counts within a margin between 10 and 20 degrees. A speed of 2 blocks parking.
    /// </summary>
    [Theory]
    [InlineData(7, 0, 0, true)]
    [InlineData(8, 0, 0, false)]
    [InlineData(0, 20, 0, false)]
    [InlineData(0, 170, 0, true)]
    [InlineData(0, 160, 0, false)]
    [InlineData(0, 0, 2, false)]
    public void ParksOnlyNearTheSpotInEitherHeadingAndSlowly(float distance, float angle, float speed, bool parks)
    {
        Level1();
        Do("Level1 OnClick", "ReferenceManager PressedGas", "ReferenceManager ReleaseGas");
        Transform bus = ReferenceManager.I.player.transform;
        bus.rotation = Quaternion.Euler(0, angle, 0);
        bus.position = TargetSpot.I.transform.position - new Vector3(0, 0, distance);
        bus.rigidbody.velocity = bus.forward * speed;
        Do("wait 0.2");
        // A successful park shows as ParkingChecker having disabled itself.
        Assert.Equal(parks, !ParkingChecker.I.enabled);
    }

    [Fact]
    public void CrashShowsTheLostScreenAndReplayRestartsTheLevel()
    {
        Level1();
        Do("Level1 OnClick", "ReferenceManager PressedGas");
        // Floor and Truck hits and a 0.1 Obstacle hit must neither end the run nor ask for an ad.
        // A hit of 5 on an Obstacle does both.
        Assert.DoesNotContain("Ad:", Do("collide Bus Floor 5", "collide Bus Truck 5", "collide Bus Obstacle 0.1", "wait 0.3"));
        Assert.True(P_HUD.PT.IsVisible);
        Assert.Contains("Ad: interstitial asked for", Do("collide Bus Obstacle 5", "wait 0.2"));
        GameObject fire = ReferenceManager.I.playerHealth.fire;
        Assert.True(P_YouLostScreen.PT.IsVisible && fire.activeSelf && Level(1).Stars == 0 && GameObject.Find("housead"));
        Assert.Equal(Vector3.zero, ReferenceManager.I.player.rigidbody.velocity);
        // A further crash on the lost screen must not ask for a second ad.
        Assert.DoesNotContain("Ad:", Do("collide Bus Obstacle 5"));

        // Replay removes the house ad, puts the fire out and returns to the HUD in game. A new
        // crash then lets LoadLevels reach the level list.
        Do("P_YouLostScreen Replay");
        Assert.Null(GameObject.Find("housead"));
        Assert.True(P_HUD.PT.IsVisible && !fire.activeSelf && ReferenceManager.I.player.inGame);
        Do("collide Bus Obstacle 5", "P_YouLostScreen LoadLevels");
        Assert.True(P_Levels.PT.IsVisible);
    }

    [Fact]
    public void WinningTheLastLevelShowsTheGameCompletedAndRestartsAtLevelOne()
    {
        // With all three levels open, winning Level3 and passing the post-scores screen must show
        // the completed screen and reset the current level to 1, keeping 3 unlocked.
        PlayerPrefs.SetInt("CurrentLevelGui", 3);
        Level1();
        Do("Level3 OnClick");
        Park();
        Do("P_PostScoresScreen FadePanelIn", "P_PostScoresScreen Continue");
        Assert.True(P_GameCompletedScreen.PT.IsVisible);
        Assert.Equal(1, P_Levels.I.CurrentLevelCnt);
        Assert.Equal(3, P_Levels.I.LevelUnlockedCnt);
    }
}
