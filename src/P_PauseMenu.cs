using UnityEngine;

// this is the pause menu scene for the game, this is to defined all the pause menu options the player
// has during the game, for example, continuing the game or going back to the main menu.

public class P_PauseMenu : GuiBMB<P_PauseMenu>
{
    public void Continue()
    {
        // unpause the game if the player wants to
        ReferenceManager.I.player.UnPauseGame();
    }

    public void MainMenu()
    {
        // Go to main menu
        GuiManager.I.FadeOutAll();
        GuiManager.I.FadeInAShitTone( P_MainMenu.PT );
        GameManager.I.DisablePlayer();
        GameManager.I.GetGameReady();

        // The steering wheel stays off until LoadSelectedLevel turns it back on.
        P_HUD.I.steeringWheel.enabled = false;
        // The player leaves the game and time runs again, so the menus move and the next level does not start paused.
        ReferenceManager.I.player.paused = false;
        ReferenceManager.I.player.inGame = false;
        Time.timeScale = 1;
    }
}
