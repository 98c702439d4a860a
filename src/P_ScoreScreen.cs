using System.Collections;
using UnityEngine;

// this is the script for the final score screen for each completed level, it shows the score and stars the player achieved.

public class P_ScoreScreen : GuiBMB<P_ScoreScreen>
{
    [Tooltip("This is the label that will display the score on this screen, NOT on the hud")]
    public UILabel scoreLabel;
    [Tooltip("This is for the grade the player will achieve, NOTE this label will be found in this object")]
    public UILabel gradeText;
    
    [Tooltip("This is the sound that will be played when you complete a level, imagine a cheer")]
    public AudioClip scoreSound;
    [SerializeField, Tooltip("This is the stars that will be on the game Object MainMenu->Camera->P_ScoreScreen, DO NOT add the stars from Levels")]
    private UISprite star1;
    [SerializeField, Tooltip("This is the stars that will be on the game Object MainMenu->Camera->P_ScoreScreen, DO NOT add the stars from Levels")]
    private UISprite star2;
    [SerializeField, Tooltip("This is the stars that will be on the game Object MainMenu->Camera->P_ScoreScreen, DO NOT add the stars from Levels")]
    private UISprite star3;

    /// <summary>
    /// Counts the round score up and sets the three stars from starsCnt (0 to 3). Any other count
    /// leaves the stars as they were.
    /// </summary>
    public void UpdateGUI(int starsCnt)
    {
        StartCoroutine(CR_ShowFinalScore());
        
        if(this.scoreLabel == null)
        {
            // Used only when the label is not assigned, and this path must match the scene
            // hierarchy.
            this.scoreLabel = GameObject.Find("MainMenu/Camera/P_ScoreScreen/Centre/Text/ScoreTitle/Score").GetComponent<UILabel>();
        }

        switch (starsCnt)
        {
            case 0:
                // Icon_BW_0004 marks an earned star and Icon_BW_0003 an unearned one.
                star1.spriteName = "Icon_BW_0003";
                star2.spriteName = "Icon_BW_0003";
                star3.spriteName = "Icon_BW_0003";
                break;
            case 1:
                star1.spriteName = "Icon_BW_0004";
                star2.spriteName = "Icon_BW_0003";
                star3.spriteName = "Icon_BW_0003";
                break;
            case 2:
                star1.spriteName = "Icon_BW_0004";
                star2.spriteName = "Icon_BW_0004";
                star3.spriteName = "Icon_BW_0003";
                break;
            case 3:
                star1.spriteName = "Icon_BW_0004";
                star2.spriteName = "Icon_BW_0004";
                star3.spriteName = "Icon_BW_0004";
                break;
        }
    }

    /// <summary>
    /// Counts the label up toward the round score, moving 2% of what is left each frame. For 1000
    /// it shows 020, then 040 (39.6 rounded), and slows near the end. The loop ends once less than
    /// half a point is left, and a score of 0 or less skips it.
    /// </summary>
    private IEnumerator CR_ShowFinalScore()
    {
        float amount = ReferenceManager.I.scoreSystem.roundScore;
        float current = 0;
        while(amount > 0.5f)
        {
            yield return new WaitForEndOfFrame();
            float add = amount * 0.02f;
            current += add;
            amount -= add;
            // "000" pads to at least three digits and rounds, so 7.6 shows 008.
            string postGameLabelNewText = current.ToString("000");
            // The label is only rewritten when the three digit text changes.
            if (postGameLabelNewText != scoreLabel.text)
            {
                scoreLabel.text = postGameLabelNewText;
            }
        }
        // The count-up never quite reaches the score, so the exact value is set at the end.
        scoreLabel.text = ReferenceManager.I.scoreSystem.roundScore.ToString("000");
    }

    public void Continue()
    {
        GuiManager.I.FadeOutAll();
        GuiManager.I.FadeInAShitTone(P_Levels.PT);
    }
    
}
