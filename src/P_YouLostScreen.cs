using UnityEngine;

public class P_YouLostScreen : GuiALRORIO<P_YouLostScreen>
{
    public P_YouLostScreen() : base() { }

    public void LoadLevels()
    {
        ALRORIOSingleton<GuiManager>.I.FadeOutAll();
        ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(new PanelTween[] { GuiALRORIO<P_Levels>.PT });
    }
    public void Replay()
    {
        // Unity's Destroy takes effect at frame end, so the second Find can return the same object
        // again.
        Destroy(GameObject.Find("housead"));
        Destroy(GameObject.Find("housead"));
        ALRORIOSingleton<P_Levels>.I.LoadSelectedLevel();
    }
}
