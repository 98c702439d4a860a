using System;
using UnityEngine;

// This is the script to fire off the post scores screen, come back here
// when you are done with the supporting call scripts.

public class P_PostScoresScreen : GuiBMB<P_PostScoresScreen>
{
    [Tooltip("This is the name of the player, you will find it on this object, if it is not named correctly check the labels and look for plater within the text field")]
    public UIInput playerName;
    [Tooltip("This is the label that will return the state of the post scores or get scores, it will return failure or non failure")]
    public UILabel _statusLabel;
    [Tooltip("This is the players current score that will be posted to the high scores")]
    public UILabel displayCurrentScore;

    /// <summary>
    /// True from a sent post until PostSuccess or PostFail arrives. While it is set PostScores does
    /// nothing, so repeated presses cannot post one name twice.
    /// </summary>
    private bool actOnPostScores = false;

    private dreamloLeaderBoard dl; //this is the dream lo functions that is called you do not need to change this

	private void Start () 
    {
        dl = dreamloLeaderBoard.GetSceneDreamloLeaderboard();
	}

    // Start the posting of scores
    public void PostScores()
    {
        if (actOnPostScores)
            return;
          
        // An empty name is refused before anything is sent.
        if (playerName.value.Length <= 0)
        {
            _statusLabel.text = "You must type your name!";
            return;
        }

        if (dl.publicCode == string.Empty)
        {
            Debug.LogError("You forgot to set the publicCode variable");
        }

        if (dl.privateCode == string.Empty)
        {
            Debug.LogError("You forgot to set the privateCode variable");
        }

        actOnPostScores = true;
        _statusLabel.text = "Score has been posted...";
        try
        {
            // The posted value is the current round score from the score system.
            dl.AddScore(playerName.value , ReferenceManager.I.scoreSystem.roundScore);
        }
        catch (Exception e)
        {
            PostFail(e);
            return;
        }
        PostSuccess();
    }

    public void PostSuccess()
    {
        // A result that arrives with no post pending is ignored.
        if (!actOnPostScores)
            return;

        //We know it was a success like a baus
        actOnPostScores = false;
        _statusLabel.text = "Post successful!";
        //Go to Show Score Screen
        P_ShowScoresScreen.I.GetScores();
        GuiManager.I.FadeOutAll();
        GuiManager.I.FadeInAShitTone(P_ShowScoresScreen.PT);
        P_ShowScoresScreen.I.GetScores();
    }

    public void PostFail(Exception e)
    {
        if (!actOnPostScores)
            return;

        actOnPostScores = false;
        _statusLabel.text = "Posting failed. Sorry about that. Please try again later.";
    }

    public void Continue()
    {
        // Clears any pending post, so a late result for it is ignored.
        actOnPostScores = false;
        //Just going back to editor so we dont want any funny controls.
        MinuteCounter.I.canCount = true;

        // When the last level has been won, the game completed screen is shown instead of the
        // level list, and the score is not reset on this path.
        if (P_Levels.I.OnHighestLevel)
        {
            P_Levels.I.DisplayHighestLevelReached();
        }
        else
        {
            GuiManager.I.FadeOutAll();
            GuiManager.I.FadeInAShitTone(P_Levels.PT);
            ReferenceManager.I.scoreSystem.ResetScore();
        }
    }
}
