/*
 * Switches screens by fading: FadeOutAll fades out every PanelTween on an active object,
 * FadeInAShitTone fades in the given ones, and GoBack does both with the panels
 * PanelsToGoBackToLater last stored, which start empty, so an early GoBack only fades out.
 */
using System.Collections.Generic;
using UnityEngine;

// Fades the screens in and out, and remembers where Back goes.
public class GuiManager : BMBSingleton<GuiManager>
{
    public GameObject currentWindow;
    [Tooltip("When set, panels tagged Ad1 or Ad2 hand their ad textures to the lists below")]
    public bool balis;
    public List<UITexture> windowsAds1 = new List<UITexture>();
    public List<UITexture> windowsAds2 = new List<UITexture>();

    private PanelTween[] _panelsToGoBackTo = new PanelTween[0];

    public void FadeOutAll()
    {
        PanelTween.FadeManyOut(FindObjectsOfType<PanelTween>());
    }

    public void FadeInAShitTone(params PanelTween[] panels)
    {
        PanelTween.FadeManyIn(panels);
    }

    public void PanelsToGoBackToLater(params PanelTween[] panels)
    {
        _panelsToGoBackTo = panels;
    }

    public void GoBack()
    {
        FadeOutAll();
        FadeInAShitTone(_panelsToGoBackTo);
    }
}
