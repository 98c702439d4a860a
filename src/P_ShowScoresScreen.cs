using UnityEngine;

// this is the show scores screen and its script.

public class P_ShowScoresScreen : GuiBMB<P_ShowScoresScreen>
{
    [Tooltip("These are the labels required for the show score screen, you will find them in this object in the inspector")]
	public UILabel hsUser; // show score screen name
    [Tooltip("These are the labels required for the show score screen, you will find them in this object in the inspector")]
	public UILabel hsScoreLabel; //show score score label
    [Tooltip("These are the labels required for the show score screen, you will find them in this object in the inspector")]
	public UILabel hsLevelNum; // the level number
    [Tooltip("This is the status label that will let us and the players know if posting was successfull")]
	public UILabel _statusLabel;

	private dreamloLeaderBoard dl;

	private void Start () 
	{
        dl = dreamloLeaderBoard.GetSceneDreamloLeaderboard();	
	}

	public void GetScores() 
	{
        // The level shown is the last one loaded through P_Levels, not chosen on this screen.
        hsLevelNum.text = " Level " + P_Levels.I.lastLevelPlayed.ToString();
        this.DisplayHighscores();
		_statusLabel.text = "Getting awesome highscores...";
	}

	private void DisplayHighscores() 
	{
		// At most 20 entries are read from the list, highest score first, one a line.
		int displayCount = 20;
		int i = 0;
        var topNames = dl.ToListHighToLow();
		hsUser.text = "";
		hsScoreLabel.text = "";
		foreach (dreamloLeaderBoard.Score score in topNames)
		{
			i++;
			hsUser.text += score.playerName + "\n";
			hsScoreLabel.text += score.score + "\n";
			if (i >= displayCount)
				break;
		}
	}

	// when the player presses continue / restart then it reloads the menu so that the player can start again with a new score.
	public void Continue()
	{
		// Lets the minute counter run again and clears the round score before going back to the
		// level list.
		MinuteCounter.I.canCount = true;

		GuiManager.I.FadeOutAll();
		GuiManager.I.FadeInAShitTone(P_Levels.PT);
		ReferenceManager.I.scoreSystem.ResetScore();
	}

	public void LoadLevels() // if the player wants to look at another level, this is a call function for that
	{
		GuiManager.I.FadeOutAll();
		GuiManager.I.FadeInAShitTone(P_Levels.PT);
	}
}
