/*
 * Checks the site lock: an empty or listed URL reaches Home, while any other URL stays on level 0
 * and shows only the exclusivity label.
 */
using UnityEngine;
using Xunit;

public class SiteLockTests {

	[Fact]
	public void GoesOnOnlyFromAnEmptyOrListedURL () {
		Play.Start ();
		Assert.Equal ("Home", Application.loadedLevelName);

		Play.Start ("https://www.gamesportal-it.example/runner");
		Assert.Equal ("Home", Application.loadedLevelName);

		Play.Start ("https://elsewhere.example/runner");
		Assert.Equal (0, Application.loadedLevel);
		Assert.Equal (new[] { "This game version is exclusive to PlayPortal.example" }, Engine.labels);
	}
}
