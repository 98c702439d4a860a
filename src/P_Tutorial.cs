using UnityEngine;

// this is the tutorial screen, the player will have to reference this themselves however it is in there just in case :)
public class P_Tutorial : GuiBMB<P_Tutorial>
{
    // this is the function for when the player presses the continue button, it will take them back to the main menu.
    public void Continue()
    {
        // Goes straight to the main menu instead of using GoBack, so no back target is needed.
        GuiManager.I.FadeOutAll();
        GuiManager.I.FadeInAShitTone(P_MainMenu.PT);
    }
}
