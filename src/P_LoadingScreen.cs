using System.Collections;
using UnityEngine;

// this is the loading screen's script for the logo link and the loading of the loading screen

public class P_LoadingScreen : GuiBMB<P_LoadingScreen>
{
    /// <summary>
    /// Shows the level list after three seconds of scaled game time, with every other panel faded
    /// out first.
    /// </summary>
    public IEnumerator Wait()
    {
        yield return new WaitForSeconds(3); // this waits the 3 seconds that were told to the game by the 'IEnumerator Wait' coroutine
        GuiManager.I.FadeOutAll();
        GuiManager.I.FadeInAShitTone(P_Levels.PT);
    }

    // this function is the function that opens up the bratalin site
    public void ClickedBratalin()
    {
        // this is to open up our bratalin web page, we have this in the game for people to see our work
        Application.OpenURL("http://www.studio.example/?utm_source=PARKIT_3D_SCHOOL_BUS_GAME&utm_medium=CPC&utm_content=BRATALIN_LOGO&utm_campaign=GAME");
    }
}
