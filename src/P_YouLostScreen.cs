/*
 * Handles the lost screen's two actions: fading over to the level list, or removing "housead"
 * objects and reloading the selected level.
 */
using UnityEngine;

public class P_YouLostScreen : GuiBMB<P_YouLostScreen>
{
    public void LoadLevels()
    {
        GuiManager.I.FadeOutAll();
        GuiManager.I.FadeInAShitTone(P_Levels.PT);
    }
    public void Replay()
    {
        Destroy(GameObject.Find("housead"));
        Destroy(GameObject.Find("housead"));
        P_Levels.I.LoadSelectedLevel();
    }
}
