/*
 * Checks the outbound links. Do returns a log of opened addresses, which is searched for each
 * expected host or tracking fragment. The second test reloads the game under three page addresses
 * to see which hosts block links and which show the logos and badge.
 */
using UnityEngine;
using Xunit;

public class LinkTests : Play
{
    [Fact]
    public void EachLinkOpensItsAddressAndTheLoadingScreenWaitsForTheList()
    {
        Level1();
        string opened = Do("LinkManager ClickedMoreGames", "LinkManager Preloader", "LinkManager ClickedLogo", "LinkManager ClickedFaceBook",
            "LinkManager ClickedTwitter", "LinkManager Y8", "P_LoadingScreen ClickedBratalin");
        // Each fragment only has to appear somewhere in the combined log, so the click order is
        // not checked.
        foreach (string url in new[] { "studio.example/games", "utm_content=PRELOADER", "utm_content=BRATALIN_LOGO", "facebook.com", "twitter.com", "y8.com", "PARKIT_3D" })
            Assert.Contains(url, opened);
        foreach (string click in new[] { "OnClickedLogo", "OnClickedMoreGames", "OnClickedPreLoader", "OnClickedWebSite" })
            Assert.Contains("Opened market://search?q=pub:JalbeRex", Do("C_HUDWWW " + click));

        // The loading screen must keep the level list hidden at 2.4 seconds and show it by 2.8.
        Do("P_LoadingScreen Wait", "wait 2.4");
        Assert.False(P_Levels.PT.IsVisible);
        Do("wait 0.4");
        Assert.True(P_Levels.PT.IsVisible);
    }

    [Theory]
    [InlineData("http://www.flashgamelicense.com/view_game.php?id=1", false, false, false)]
    [InlineData("https://www.y8.com/games/parking", true, true, true)]
    [InlineData("http://bratalin.com/games/parking", false, true, false)]
    public void HostsSuppressLinksHideLogosAndShowY8(string page, bool linksOpen, bool logosShown, bool y8Shown)
    {
        Level1(page);
        string opened = Do("LinkManager Preloader", "LinkManager ClickedLogo", "LinkManager ClickedFaceBook", "LinkManager ClickedTwitter");
        // Counting the "Opened" splits gives the number of links opened: all four or none.
        Assert.Equal(linksOpen ? 4 : 0, opened.Split("Opened").Length - 1);
        Assert.Equal(logosShown, LinkManager.I.BratalinLogos[0].activeSelf);
        Assert.Equal(y8Shown, LinkManager.I.y8.activeSelf);
        // More games opens even on the first host, where the other links are blocked, and only the
        // third page suppresses it.
        Assert.Equal(!page.Contains("bratalin.com"), Do("LinkManager ClickedMoreGames").Contains("Opened"));
    }
}
