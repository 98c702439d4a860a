/*
 * Opens external links from menu buttons and adjusts branding to the page a web build runs on.
 * Start reads Application.absoluteURL once. It escapes the address into currentURL, hides the logo
 * objects on one licensing host, and shows the y8 object only on its own host. Each click handler
 * reads the page address again and returns without opening anything when the address contains
 * certain hosts. The preloader and logo handlers build tracking links with currentURL; the others
 * open URLs set in the inspector.
 */
using UnityEngine;


public class LinkManager : BMBSingleton<LinkManager>
{

	public string MoreGamesURL = null;
	public string PreloaderURL = null;
	public string LogoURL = null;
	public string LoadingScreenURL = null;
	public string FaceBookURL = null;
	public string TwitterURL = null;
	public string Y8URL = null;
	public string BallerArcadeURL = null;
	public string currentURL;

  public GameObject y8;

  public GameObject[] BratalinLogos;
	
	void Start()
	{
	  // currentURL is the page the web build runs on, escaped, as it is sent as utm_source in the
	  // tracking links.
	  currentURL = System.Uri.EscapeDataString(Application.absoluteURL);

	  // Both schemes are checked because Contains matches the literal text. A page on this host
	  // deactivates every object in BratalinLogos.
	  if (Application.absoluteURL.Contains("http://www.flashgamelicense.com") ||
			  Application.absoluteURL.Contains("https://www.flashgamelicense.com"))
	  {
	    foreach (GameObject go in BratalinLogos)
	    {
	      go.SetActive(false);
	    }
	  }

		// SetActive runs on both branches, so the object's active state in the scene is always
		// overridden here.
		if (Application.absoluteURL.Contains("y8.com"))
		{
			y8.SetActive(true);
		}
				else
		{
			y8.SetActive(false);
		}
		 

	  
	  
	}

	public void ClickedMoreGames()
	{
	  // Only the first host string blocks this link, unlike the handlers below, which also check
	  // the licensing host.
	  if(Application.absoluteURL.Contains("bratalin.com"))  return;
    Application.OpenURL(MoreGamesURL);
	}
	public void Preloader()
	{
		if (Application.absoluteURL.Contains("bratalin.com") ||
		    Application.absoluteURL.Contains("https://www.flashgamelicense.com") ||
		    Application.absoluteURL.Contains("http://www.flashgamelicense.com"))  return;
		// currentURL was escaped in Start, so it can sit in the query string as is; this link and
		// the logo link differ only in utm_content.
		Application.OpenURL("http://www.bratalin.com/?utm_source=" + currentURL + "&utm_medium=CPC&utm_content=PRELOADER&utm_campaign=18_WHEELER_GAME");
	}
	
	public void ClickedLogo()
	{
    if (Application.absoluteURL.Contains("bratalin.com") ||
		    Application.absoluteURL.Contains("https://www.flashgamelicense.com") ||
		    Application.absoluteURL.Contains("http://www.flashgamelicense.com"))  return;
		Application.OpenURL("http://www.bratalin.com/?utm_source=" + currentURL + "&utm_medium=CPC&utm_content=BRATALIN_LOGO&utm_campaign=18_WHEELER_GAME");
	}
	
	public void ClickedFaceBook()
	{
    if (Application.absoluteURL.Contains("bratalin.com") ||
		    Application.absoluteURL.Contains("https://www.flashgamelicense.com") ||
		    Application.absoluteURL.Contains("http://www.flashgamelicense.com"))  return;
		Application.OpenURL(FaceBookURL);
	}
	
	public void ClickedTwitter()
	{
    if (Application.absoluteURL.Contains("bratalin.com") ||
		    Application.absoluteURL.Contains("https://www.flashgamelicense.com") ||
		    Application.absoluteURL.Contains("http://www.flashgamelicense.com"))  return;
		Application.OpenURL(TwitterURL);
	}

	/// <summary>
	/// This handler has no host check and opens Y8URL on any page.
	/// </summary>
	public void Y8(){
		Application.OpenURL(Y8URL);
	}

}
