/*
 * Checks the page URL against a list of host substrings when the scene starts. If the URL is empty
 * or matches one of them, it loads the next scene. Otherwise the scene stays and OnGUI shows a
 * notice.
 */
using UnityEngine;

[System.Serializable]
public class SiteLocker : MonoBehaviour
{
	/// <summary>
	/// Starts true so that OnGUI draws no notice before Start has checked the URL.
	/// </summary>
	public SiteLocker () {
		m_bValidSite = true;
	}

	//Whether this site is valid or not.
	private bool m_bValidSite;

	public virtual void Start ()  {
		// An empty URL counts as valid. Each later check runs only while no earlier one has
		// matched.
		var bIsValidSite = Application.absoluteURL == string.Empty;
		
		if(!bIsValidSite)
			bIsValidSite = Application.absoluteURL.Contains("playportal.example");
		if(!bIsValidSite)
			bIsValidSite = Application.absoluteURL.Contains("gamesportal.example");		
		if(!bIsValidSite)
			bIsValidSite = Application.absoluteURL.Contains("gamesportal-es.example");
		if(!bIsValidSite)
			bIsValidSite = Application.absoluteURL.Contains("freegamesportal.example");
		if(!bIsValidSite)
			bIsValidSite = Application.absoluteURL.Contains("gamesportal-it.example");
		if(!bIsValidSite)
			bIsValidSite = Application.absoluteURL.Contains("gamesportal-br.example");
		if(!bIsValidSite)
			bIsValidSite = Application.absoluteURL.Contains("adnetwork.example");
		if(!bIsValidSite)
			bIsValidSite = Application.absoluteURL.Contains("gamesportal-mx.example");
		if(!bIsValidSite)
			bIsValidSite = Application.absoluteURL.Contains("gamesportal-com-mx.example");
		
		// Kept for OnGUI, which runs every GUI frame after this.
		m_bValidSite = bIsValidSite;
		
		// Loads the scene by build index, for example index 0 goes on to index 1.
		if(bIsValidSite)
			Application.LoadLevel(Application.loadedLevel +1);
		
	}
	
	public virtual void OnGUI () {
		if(!m_bValidSite)
			GUI.Label(new Rect(10,10,500,20), "This game version is exclusive to PlayPortal.example");
		
	}

	
}
