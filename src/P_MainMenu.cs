using UnityEngine;
// this is the main menu screen script, this script is to controll all the actions that are required in the main menu, this code
// is for the menu itself.
public class P_MainMenu : GuiBMB<P_MainMenu>
{
    /// <summary>
    /// This is not saved, so the ad is set up once for each run of this object, not once per
    /// install.
    /// </summary>
    public bool ad_first;

    public void StartGame()
    {
        // AdMob is set up and an interstitial requested only on the first press of Start. Later
        // presses go straight to the level list.
        if ( !ad_first )
        {
        	ad_first = true;
    		AdmobAd.Instance().Init("YOUR_ADMOB_AD_UNIT_ID");
    		AdmobAd.Instance().LoadInterstitialAd();
        }
        //when the start button has been pressed we need to call a couple things
        //this is to start the game
        GuiManager.I.FadeOutAll(); //this calls for all the menues to fade out, so that there is space allocated for another menu.
        GuiManager.I.FadeInAShitTone( P_Levels.PT ); //this function first finds the level screen (P_Levels) by looking at its PT which is its PanelTween
        //then it opens up the level screen menu

        GuiManager.I.PanelsToGoBackToLater(P_MainMenu.PT); //this is telling the menues that if the player wants to go back from the lvl menu.

        //IT WILL GO BACK TO THE MAIN MENU, this is so if the player dosn't want to start
        //they could back arrow out of the level menu.
    }

    public void Tutorial()
    {
        GuiManager.I.FadeOutAll();
        GuiManager.I.FadeInAShitTone( P_Tutorial.PT );
    }

    public void Options()
    {
        GuiManager.I.FadeOutAll();
        GuiManager.I.FadeInAShitTone( P_Options.PT );

        // Back from Options returns to the main menu. Tutorial sets no back target and uses its
        // own Continue.
        GuiManager.I.PanelsToGoBackToLater(P_MainMenu.PT);
    }

    public void Credits()
    {
        GuiManager.I.FadeOutAll();
        GuiManager.I.FadeInAShitTone( P_Credits.PT );
        GuiManager.I.PanelsToGoBackToLater(P_MainMenu.PT);
    }
    
    public void HighScores()
    {
        // Back from the high scores returns to the main menu.
        GuiManager.I.PanelsToGoBackToLater(P_MainMenu.PT);
        GuiManager.I.FadeOutAll();
        GuiManager.I.FadeInAShitTone( P_ShowScoresScreen.PT );
        // The high score labels are filled after the screen has been faded in.
        P_ShowScoresScreen.I.GetScores();
    }
    
    public void Back()
    {
        GuiManager.I.GoBack();
    }
}
