/*
 * Covers scoring from a parked vehicle: the score screen with its grade, stars and saved progress,
 * the interstitial and house ads, the high-score list drawn from the leaderboard, and posting
 * names to it. Play's constructor clears PlayerPrefs, so each test starts with no saved stars,
 * unlocks or prompts.
 */
using UnityEngine;
using Xunit;

public class ScoreTests : Play
{
    [Fact]
    public void ParkingShowsTheScoreSavesTheStarsAndUnlocksTheNextLevel()
    {
        Level1();
        Do("Level1 OnClick");
        // Park returns what was printed, so the ad request is checked in the parking output.
        Assert.Contains("Ad: interstitial asked for", Park());
        Assert.NotNull(GameObject.Find("housead"));
        Assert.True(P_ScoreScreen.PT.IsVisible);
        Assert.Equal("Pro Trucker", P_ScoreScreen.I.gradeText.text);
        Assert.Equal(3, Level(1).Stars);
        Assert.True(Level(2).IsUnlocked);
        // The saved level index points at the next level once this one is cleared.
        Assert.Equal(2, PlayerPrefs.GetInt("CurrentLevelGui"));
        Do("wait 20");
        // After twenty seconds the label must have settled on the round score padded to three
        // digits, e.g. 85 shows as 085.
        Assert.Equal(ReferenceManager.I.scoreSystem.roundScore.ToString("000"), P_ScoreScreen.I.scoreLabel.text);
        Do("P_ScoreScreen Continue");
        Assert.True(P_Levels.PT.IsVisible);
        Do("P_Levels Back", "P_MainMenu HighScores", "P_ShowScoresScreen Continue", "Level1 OnClick", "wait 31");
        // By the end of the 31-second wait the house ad is gone.
        Assert.Null(GameObject.Find("housead"));
        Park();
        // Parking after that long wait scores zero, shown as 000.
        Assert.Equal("000", P_ScoreScreen.I.scoreLabel.text);
    }

    /// <summary>
    /// Waiting before parking uses up time: ten seconds gives two stars, twenty gives one, against
    /// three for parking at once.
    /// </summary>
    [Theory]
    [InlineData(10, 2, "Good Trucker")]
    [InlineData(20, 1, "Rookie!")]
    public void StarsAndGradeComeFromTheTimeLeftAgainstTheLevelsTwoTimes(int waitFirst, int stars, string grade)
    {
        Level1();
        Do("Level1 OnClick", "wait " + waitFirst);
        string shown = Park();
        Assert.Equal(grade, P_ScoreScreen.I.gradeText.text);
        // The output lists each lit star's icon, so the given star must be lit and the one after
        // it not.
        Assert.Contains("P_ScoreScreen/Star" + stars + ": Icon_BW_0004", shown);
        Assert.DoesNotContain("P_ScoreScreen/Star" + (stars + 1) + ": Icon_BW_0004", shown);
        Assert.Equal(stars, Level(1).Stars);
    }

    [Fact]
    public void HighScoresListTheTopTwentyOfTheLastLevelPlayedHighestFirst()
    {
        PlayerPrefs.SetInt("CurrentLevelGui", 2);
        Level1();
        dreamloLeaderBoard board = dreamloLeaderBoard.GetSceneDreamloLeaderboard();
        // Twenty-one scores from 10 to 210 let the top-twenty cut drop P1 at 10.
        for (int i = 1; i <= 21; i++) board.AddScore("P" + i, i * 10);
        Do("Level2 OnClick", "key Escape", "P_PauseMenu MainMenu", "P_MainMenu HighScores");
        Assert.True(P_ShowScoresScreen.PT.IsVisible);
        Assert.Equal(" Level 2", P_ShowScoresScreen.I.hsLevelNum.text);
        Assert.StartsWith("P21\nP20\n", P_ShowScoresScreen.I.hsUser.text);
        Assert.StartsWith("210\n200\n", P_ShowScoresScreen.I.hsScoreLabel.text);
        // Each entry ends in a newline, so splitting leaves one empty trailing piece, hence the
        // minus one.
        Assert.Equal(20, P_ShowScoresScreen.I.hsUser.text.Split('\n').Length - 1);

        // Continue after the explosion trigger must still reach the level list with the round
        // score reset.
        Do("trigger Bus Explosion", "P_ShowScoresScreen Continue");
        Assert.True(P_Levels.PT.IsVisible);
        Assert.Equal(0, ReferenceManager.I.scoreSystem.roundScore);
        Do("P_Levels Back", "P_MainMenu HighScores", "P_ShowScoresScreen LoadLevels");
        Assert.True(P_Levels.PT.IsVisible);
    }

    [Fact]
    public void PostingRefusesAnEmptyNameThenEachNameReachesTheHighScores()
    {
        Level1();
        Do("Level1 OnClick");
        Park();
        int score = ReferenceManager.I.scoreSystem.roundScore;
        // Posting with the name field untouched is refused with a status message.
        Do("P_PostScoresScreen FadePanelIn", "P_PostScoresScreen PostScores");
        Assert.Equal("You must type your name!", P_PostScoresScreen.I._statusLabel.text);

        Do("NameInput value Ann", "P_PostScoresScreen PostScores");
        Assert.True(P_ShowScoresScreen.PT.IsVisible);
        Do("trigger Bus Explosion", "NameInput value Bob", "P_PostScoresScreen PostScores");
        Assert.Equal("Bob\nAnn\n", P_ShowScoresScreen.I.hsUser.text);
        // Bob's entry sits 500 above Ann's and is listed first, e.g. a round score of 120 gives
        // 620 then 120.
        Assert.Equal((score + 500) + "\n" + score + "\n", P_ShowScoresScreen.I.hsScoreLabel.text);

        Do("P_PostScoresScreen Continue");
        Assert.True(P_Levels.PT.IsVisible);
        Assert.Equal(0, ReferenceManager.I.scoreSystem.roundScore);
    }
}
