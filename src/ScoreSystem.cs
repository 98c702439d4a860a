/*
 * Tracks a vehicle's round score and grades a finished level. ScoreWorkOut turns the time left
 * into 1 to 3 stars and a grade label and updates the score screen. It then passes time times
 * stars to CalculateEndOfRoundScore, which scales that into roundScore and may raise the saved
 * high score.
 */
using UnityEngine;

public class ScoreSystem : MonoBehaviour
{
	[Tooltip("This is the score you hve gotten for the round")]
	public int roundScore;

	[Tooltip("This is the total score at the end of the round")]
	public int totalScore;

	[Tooltip("This is the time left for the score work out")]
	private float timeLeft;


	public void ResetScore()
	{
		roundScore = 0;
	}

	public void AddScore(int amount)
	{
		roundScore = roundScore + amount;
	}

	public void ScoreWorkOut(out int starsCnt)
	{
		timeLeft = MinuteCounter.I.timer;
		// A Star3Time of 0 or less falls back to 5 here, and a Star2Time of 0 or less to 3 below. With
		// neither set, 6 seconds left gives 3 stars, 4 gives 2, and 2 gives 1.
		if (timeLeft > (P_Levels.I.CurrentLevelGui.Star3Time > 0 ? P_Levels.I.CurrentLevelGui.Star3Time : 5))
		{
      

			starsCnt = 3;
			P_ScoreScreen.I.gradeText.text = "Pro Trucker";

		}
		else if (timeLeft >= (P_Levels.I.CurrentLevelGui.Star2Time > 0 ? P_Levels.I.CurrentLevelGui.Star2Time : 3))
		{
			starsCnt = 2;
			P_ScoreScreen.I.gradeText.text = "Good Trucker";
		}
		else
		{
			starsCnt = 1;
			P_ScoreScreen.I.gradeText.text = "Rookie!";
		}

		// The cast applies to timeLeft alone: 4.7 seconds and 2 stars give 4 * 2 = 8.
		totalScore = (int) timeLeft*starsCnt;
		CalculateEndOfRoundScore(totalScore);

		P_ScoreScreen.I.UpdateGUI(starsCnt);


	}

	public void CalculateEndOfRoundScore(int amount)
	{
    if (MinuteCounter.I.canCount)
    {
      // Range with ints draws 10, 11 or 12, so an amount of 8 adds 80, 88 or 96. The high score is
      // raised only when an entry for this level already exists. The early return when it does not
      // exist also leaves totalScore unreset.
      roundScore += amount * Random.Range(10, 13);

	  if (!PlayerPrefs.HasKey("LevelGui " + P_Levels.I.CurrentLevelGui))
	    return;

	  int currentGuiHighScore = PlayerPrefs.GetInt("LevelGui " + P_Levels.I.CurrentLevelGui);
	  if (currentGuiHighScore < roundScore)
	    PlayerPrefs.SetInt("LevelGui " + P_Levels.I.CurrentLevelGui, roundScore);
    }

	  totalScore = 0;
	}
   

}
