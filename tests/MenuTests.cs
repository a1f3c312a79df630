/*
 * Checks the main menu scene. Buttons are clicked through Play.Click, and their effect is read
 * from which panels are shown, Time.timeScale, the loaded level's name, and what Application and
 * Debug recorded.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void Job01_MenuButtonsHideTheirTaggedPanelsAndShowMenuOn()
	{
		Play.Menu();
		(string button, string hidden, string shown)[] clicks =
		{
			("Play", "MainMenu", "ChooseMap"), ("BackChooseMap", "ChooseMap", "MainMenu"),
			("AboutButton", "MainMenu", "About"), ("BackAbout", "About", "MainMenu"),
			("Options", "MainMenu", "Settings"), ("BackOptions", "Settings", "MainMenu"),
		};
		foreach (var click in clicks)
		{
			Play.Click(click.button);
			Assert.False(Play.Shown(click.hidden), click.button);
			Assert.True(Play.Shown(click.shown), click.button);
		}
		// These panels are switched on by hand with MainMenu off. Their Back buttons bring
		// MainMenu back, but AysNo only hides AreYouSure.
		foreach (var (button, panel) in new[] { ("BackScores", "Scores"), ("BackHelp", "Help"), ("AysNo", "AreYouSure") })
		{
			Scenes.Get(panel).SetActive(true);
			Scenes.Get("MainMenu").SetActive(false);
			Play.Click(button);
			Assert.False(Play.Shown(panel), button);
			Assert.Equal(button != "AysNo", Play.Shown("MainMenu"));
		}
	}

	[Fact]
	public void Job02_EachMapButtonLoadsItsLevelAfterFourTenthsOfASecond()
	{
		foreach (var (button, level) in new[] { ("Moon", "test_Cosmo"), ("Mars", "mars"), ("Neptune", "neptune") })
		{
			Play.Menu();
			Play.Click("Play");
			// timeScale is zeroed first to show that the map button restores it to 1.
			Time.timeScale = 0;
			Play.Click(button);
			Assert.True(Play.Shown("Loading"), button);
			Assert.Equal(1, Time.timeScale);
			// At Play.Step a frame, 0.4 s is 24 frames. After 23 frames the menu is still loaded,
			// and two more cover the load, which Engine carries out at a frame's end.
			Play.Frames(23);
			Assert.Equal("mainMenuNGUI", Application.loadedLevelName);
			Play.Frames(2);
			Assert.Equal(level, Application.loadedLevelName);
		}
	}

	[Fact]
	public void Job03_ExitQuitsAndSocialButtonsOpenTheirPages()
	{
		foreach (string button in new[] { "Exit", "AysYes" })
		{
			Play.Menu();
			Scenes.Get("AreYouSure").SetActive(true);
			Play.Click(button);
			Assert.True(Application.quitRequested, button);
		}
		Play.Click("Facebook");
		Play.Click("Twitter");
		Play.Click("VK");
		// Assert.Collection also requires exactly these three URLs, in this order.
		Assert.Collection(Application.openedURLs, u => Assert.Contains("facebook.com", u),
			u => Assert.Contains("twitter.com", u), u => Assert.Contains("vk.com", u));
	}

	[Fact]
	public void Job04_StartLevelLogsAndLoadsTheNamedLevel()
	{
		Play.Menu();
		Scenes.Get<LevelStart>("LevelStart").levelName = "mars";
		Scenes.Get("LevelStart").SendMessage("StartLevel");
		Engine.Frame();
		Assert.Contains("mars", Debug.messages);
		Assert.Equal("mars", Application.loadedLevelName);
		Assert.NotNull(Scenes.Get<PlayerPlanetControll>("Cosmonaut"));
	}
}
