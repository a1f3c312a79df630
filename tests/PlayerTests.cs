/*
 * Checks the player in the test_Cosmo level: what the start reads from the save, flight, oxygen
 * and the HUD, pickups, hazards and death, experience levels, and pausing, restarting and leaving.
 * Tests that need saved values set them after Play.Menu and then load the level themselves, so the
 * player's start reads them. Others take Play.Level and set the static fields of
 * PlayerPlanetControll directly. Times are counted in frames of Play.Step, 60 to a second, and the
 * level's own first frame counts too.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTests
{
	[Fact]
	public void Job05_StartLoadsTheSaveAndFillsTheStats()
	{
		Play.Menu();
		PlayerPrefs.SetInt("LEnemyK", 3);
		PlayerPrefs.SetInt("MEnemyK", 2);
		PlayerPrefs.SetInt("HEnemyK", 1);
		PlayerPrefs.SetInt("SkillHealth", 2);
		PlayerPrefs.SetInt("SkillThrifty", 1);
		PlayerPrefs.SetInt("ThingJets", 1);
		PlayerPrefs.SetFloat("bestLongScore", 12.5f);
		PlayerPrefs.SetInt("Stars", 40);
		PlayerPrefs.SetInt("currentPlayerExpirience", 600);
		// contextMenu is set to 3 only to show that starting the level puts it back to 0.
		PlayerPlanetControll.contextMenu = 3;
		Engine.LoadLevel("test_Cosmo");
		Engine.Frame();
		PlayerPlanetControll p = Scenes.Get<PlayerPlanetControll>("Cosmonaut");
		Assert.Equal((3, 2, 1), (PlayerPlanetControll.liteEnemyKills, PlayerPlanetControll.MediumEnemyKills, PlayerPlanetControll.HardEnemyKills));
		// With these skills the start gives maxHealth 120 and fills health and oxygen. Oxygen
		// matches only to one decimal because the first frame has already drained a little.
		Assert.Equal(120, p.maxHealth);
		Assert.Equal(p.maxHealth, p.health);
		Assert.Equal(24, p.maxOxygen);
		Assert.Equal(p.maxOxygen, p.oxygen, 1);
		Assert.Equal(p.maxPatroni, PlayerPlanetControll.patroni);
		// ThingJets 1 selects the second jetpack and switches the first one off.
		Assert.Same(p.jetpacks[1], p.jetpack);
		Assert.True(p.jetpack.gameObject.activeSelf);
		Assert.False(p.jetpacks[0].gameObject.activeSelf);
		Assert.Equal(12.5f, PlayerPlanetControll.bestLongScore);
		Assert.Equal(40, PlayerPlanetControll.Stars);
		Assert.Equal(600, PlayerPlanetControll.currentPlayerExpirience);
		Assert.Equal(0, PlayerPlanetControll.contextMenu);
	}

	[Fact]
	public void Job06_UpButtonAndTouchLiftTheJetpackWhileHeldAndItFallsOtherwise()
	{
		PlayerPlanetControll p = Play.Level();
		float y = p.transform.position.y;
		Play.Press("Up", true);
		Play.Frames(30);
		// Holding Up lifts the player by upper each second, so 30 frames with upper 2 rise 30 *
		// (1/60) * 2 = 1 unit. The jet's lifetime reads 0.9 while rising and 0.3 while falling.
		Assert.Equal(y + 30 * Play.Step * p.upper, p.transform.position.y, 3);
		Assert.Equal(0.9f, p.jetpack.startLifetime);
		y = p.transform.position.y;
		Play.Press("Up", false);
		Play.Frames(30);
		Assert.Equal(y - 30 * Play.Step * p.downer, p.transform.position.y, 3);
		Assert.Equal(0.3f, p.jetpack.startLifetime);

		Input.touchList.Add(new Touch { position = new Vector2(50, 50) });
		Play.Frames(2);
		// A touch at (50, 50) sets controlPoleta within two frames and lifts like Up. Moving it to
		// the centre (400, 300) clears the flag in one frame.
		Assert.True(PlayerPlanetControll.controlPoleta);
		y = p.transform.position.y;
		Play.Frames(10);
		Assert.Equal(y + 10 * Play.Step * p.upper, p.transform.position.y, 3);
		Input.touchList[0] = new Touch { position = new Vector2(400, 300) };
		Engine.Frame();
		Assert.False(PlayerPlanetControll.controlPoleta);

		Input.touchList[0] = new Touch { position = new Vector2(50, 50) };
		Engine.Frame();
		Input.touchList.Clear();
		p.oxygen = 0;
		y = p.transform.position.y;
		Play.Frames(10);
		Assert.Equal(y - 10 * Play.Step * p.downer, p.transform.position.y, 3);
		// Two Escapes pause and then resume, and controlPoleta stays false afterwards.
		Play.Escape();
		Play.Escape();
		Assert.False(PlayerPlanetControll.controlPoleta);
	}

	[Fact]
	public void Job07_DistanceGrowsOxygenDrainsAndTheHudShowsThem()
	{
		Play.Menu();
		PlayerPrefs.SetInt("Stars", 7);
		PlayerPrefs.SetFloat("bestLongScore", 30.4f);
		Engine.LoadLevel("test_Cosmo");
		Engine.Frame();
		PlayerPlanetControll p = Scenes.Get<PlayerPlanetControll>("Cosmonaut");
		PlayerPlanetControll.curStars = 4;
		Play.Frames(300);
		// Distance and oxygen both move one unit a second. The 300 frames plus the level's first
		// give 301 * Play.Step, about 5.017.
		Assert.Equal(301 * Play.Step, PlayerPlanetControll.longMeter, 3);
		Assert.Equal(p.maxOxygen - 301 * Play.Step, p.oxygen, 3);
		// The labels are written before this frame's drain.
		Assert.Equal("" + Mathf.RoundToInt(p.oxygen + Play.Step), Scenes.Get<UILabel>("OxyLabel").text);
		Assert.Equal((p.oxygen + Play.Step) / p.maxOxygen, p.oxyUI.sliderValue, 4);
		p.health = 50;
		PlayerPlanetControll.patroni = 25;
		Engine.Frame();
		Assert.Equal("50", Scenes.Get<UILabel>("HealthLabel").text);
		Assert.Equal(50 / p.maxHealth, p.healthUI.sliderValue);
		Assert.Equal("25", Scenes.Get<UILabel>("AmmoLabel").text);
		// 25 cartridges fill a quarter of the ammo slider.
		Assert.Equal(0.25f, p.patroniUI.sliderValue);
		string distance = "" + Mathf.RoundToInt(PlayerPlanetControll.longMeter);
		Assert.Equal(distance, Scenes.Get<UILabel>("Distance").text);
		Assert.Equal(distance, Scenes.Get<UILabel>("OchivkaDistance").text);
		// The saved best of 30.4 shows rounded to "30". The in-run labels show curStars, while
		// AllStars on the pause screen shows the saved 7.
		Assert.Equal("30", Scenes.Get<UILabel>("BestDistance").text);
		Assert.Equal("4", Scenes.Get<UILabel>("Stars").text);
		Assert.Equal("4", Scenes.Get<UILabel>("OchivkaStars").text);
		Play.Click("Pause");
		Play.Frames(2);
		Assert.Equal("7", Scenes.Get<UILabel>("AllStars").text);
		Play.Click("Resume");
		Play.Frames(60 * 25);
		// 25 seconds outlast the tank, and oxygen ends at most one frame's drain below zero, so
		// draining stops once it is no longer positive.
		Assert.True(p.oxygen <= 0 && p.oxygen > -Play.Step);
	}

	[Fact]
	public void Job08_PickupsAddStarsOxygenHealthAmmoMagnetAndArmour()
	{
		PlayerPlanetControll p = Play.Level();
		Play.Touch(p, "Star0");
		Assert.Equal(1, PlayerPlanetControll.curStars);
		Assert.False(Scenes.Get("Star0").activeSelf);
		Play.Touch(p, "Hole0");
		// A hole adds ten stars at once, 1 + 10 = 11, and shows the ten in plusStars.
		Assert.Equal(11, PlayerPlanetControll.curStars);
		Assert.Equal("10", p.plusStars.text);
		p.oxygen = 5;
		Play.Touch(p, "oxy0");
		Assert.Equal(5 + p.oxygenPlus, p.oxygen);
		p.health = 30;
		Play.Touch(p, "Aptechka0");
		Assert.Equal(30 + p.regenerateHealth, p.health);
		PlayerPlanetControll.patroni = 10;
		Play.Touch(p, "ammo0");
		Assert.Equal(10 + p.patroniRegenerate, PlayerPlanetControll.patroni);

		Play.Touch(p, "magnet0");
		Play.Touch(p, "bronya0");
		Assert.Equal(1, PlayerPlanetControll.magniteActive);
		Assert.True(Play.Shown("MagnetField") && Play.Shown("Bronya"));
		Engine.Frame();
		// Each timer starts at its pribavka value and loses Play.Step a frame, and its label
		// prints the raw float rather than a rounded one.
		Assert.Equal(p.pribavkaCmagnet - Play.Step, p.magnetTimer, 4);
		Assert.Equal("" + p.magnetTimer, p.timeMagnet.text);
		Assert.Equal("" + p.bronyaTimer, p.timeBronya.text);

		GameObject star = Scenes.Get("Star1");
		Vector3 magnet = Scenes.Get("MagnetPoint").transform.position;
		float before = (star.transform.position - magnet).magnitude;
		Engine.Frame();
		// The magnet pulls a star more than 0.05 closer to MagnetPoint in one frame.
		Assert.True((star.transform.position - magnet).magnitude < before - 0.05f);

		// Armour lasts pribavkaCbrone seconds and the magnet pribavkaCmagnet seconds, both counted
		// from the same frame, with two spare frames each. With pribavkaCbrone 5 that is 302
		// frames.
		Play.Frames((int)(p.pribavkaCbrone * 60) + 2);
		Assert.False(Play.Shown("Bronya"));
		Play.Frames((int)((p.pribavkaCmagnet - p.pribavkaCbrone) * 60) + 2);
		Assert.False(Play.Shown("MagnetField"));
		Assert.Equal(0, PlayerPlanetControll.magniteActive);

		Play.Touch(p, "oxy1");
		Engine.Frame();
		Assert.False(Play.Shown("oxy1"));
		// A taken oxygen pickup hides, comes back after about eight seconds (483 frames), and then
		// works again.
		Play.Frames(8 * 60 + 3);
		Assert.True(Play.Shown("oxy1"));
		p.oxygen = 5;
		Play.Touch(p, "oxy1");
		Assert.Equal(5 + p.oxygenPlus, p.oxygen);
	}

	[Fact]
	public void Job09_HazardsHurtAndDeathShowsTheDeathScreenAndSavesOnce()
	{
		PlayerPlanetControll p = Play.Level();
		float health = p.health;
		Play.Touch(p, "Meteor0");
		// A meteor costs playerOtgrebaet health, loses its body and counts as a lite kill.
		Assert.Equal(health - p.playerOtgrebaet, p.health);
		Assert.False(Scenes.Get("Meteor0Body").activeSelf);
		Assert.Equal(1, PlayerPlanetControll.liteEnemyKills);
		Engine.Frame();
		// Blood shows on the next frame and is gone after 14 more.
		Assert.True(p.blood.enabled);
		Play.Frames(14);
		Assert.False(p.blood.enabled);
		Play.Touch(p, "Ufo0");
		Assert.False(Scenes.Get("Ufo0Body").activeSelf);
		Play.Touch(p, "molnia0");
		Assert.Equal(10, Scenes.Get("molnia0").GetComponent<ParticleSystem>().particleCount);
		// The UFO and the lightning each cost the same as the meteor, three hits in all, and the
		// lightning also bursts 10 particles.
		Assert.Equal(health - 3 * p.playerOtgrebaet, p.health);

		PlayerPrefs.SetFloat("bestLongScore", 0.5f);
		PlayerPrefs.SetInt("Stars", 10);
		Engine.Frame();
		// These are the run's own values, set beside the saved best of 0.5 and the 10 saved stars.
		PlayerPlanetControll.bestLongScore = 0.5f;
		PlayerPlanetControll.curStars = 3;
		PlayerPlanetControll.currentPlayerExpirience = 70;
		Play.Touch(p, "Monster0");
		Assert.True(p.dead);
		Assert.False(Scenes.Get("CosmonautMesh").activeSelf);
		Assert.Equal(15, p.particleKuskiPlayer.particleCount);
		// Death hides the mesh and bursts 15 pieces, but the death screen waits. contextMenu is
		// still 0 here and reads 2 only after 61 frames, 30 + 31, with a second touch in between.
		Assert.Equal(0, PlayerPlanetControll.contextMenu);
		Play.Frames(30);
		Play.Touch(p, "Monster0");
		Play.Frames(31);
		Assert.Equal(2, PlayerPlanetControll.contextMenu);
		Engine.Frame();
		Assert.True(Play.Shown("DeadPanel") && !Play.Shown("GameHUD"));
		// On the death screen the beaten best becomes longMeter, stars become 10 + 3 = 13 and
		// experience becomes 70. Forty more frames still leave 13, so the run is saved once.
		Assert.Equal(PlayerPlanetControll.longMeter, PlayerPrefs.GetFloat("bestLongScore"));
		Assert.Equal(13, PlayerPrefs.GetInt("Stars"));
		Assert.Equal(70, PlayerPrefs.GetInt("currentPlayerExpirience"));
		Play.Frames(40);
		Assert.Equal(13, PlayerPrefs.GetInt("Stars"));
	}

	[Fact]
	public void Job09_ZeroHealthKillsAndABestDistanceNotBeatenIsKept()
	{
		PlayerPlanetControll p = Play.Level();
		PlayerPrefs.SetFloat("bestLongScore", 99);
		PlayerPlanetControll.bestLongScore = 99;
		// Health is set to exactly one hit, so the enemy bullet takes it to zero. The death screen
		// follows after 61 frames, and the unbeaten best of 99 is kept.
		p.health = p.playerOtgrebaet;
		Play.Touch(p, "enemyBullet0");
		Assert.False(Scenes.Get("enemyBullet0").activeSelf);
		Play.Frames(61);
		Assert.Equal(2, PlayerPlanetControll.contextMenu);
		Assert.Equal(99, PlayerPrefs.GetFloat("bestLongScore"));
	}

	[Fact]
	public void Job10_ExperienceSetsLevelBarAndOneSkillPointALevel()
	{
		Play.Level();
		// A fresh level saves one skill point, for level 1.
		Assert.Equal(1, PlayerPrefs.GetInt("SkillPoints"));
		PlayerPlanetControll.currentPlayerExpirience = 1300;
		Engine.Frame();
		Engine.Frame();
		Assert.Equal(3, PlayerPlanetControll.currentPlayerLevel);
		Assert.Equal("Level 3", Scenes.Get<UILabel>("PlayerLevelLabel").text);
		Assert.Equal("LV 3", Scenes.Get<UILabel>("LevelLabel").text);
		// 1300 lies between the level-3 mark of 1200 and the level-4 mark of 3100, so both bars
		// read 100 / 1900, about 0.0526. Skill points become 3, one per level.
		float bar = (1300 - 1200) / (3100f - 1200f);
		Assert.Equal(bar, Scenes.Get<UISlider>("PlayerExpBar").sliderValue, 4);
		Assert.Equal(bar, Scenes.Get<UISlider>("ExpBar").sliderValue, 4);
		Assert.Equal(3, PlayerPrefs.GetInt("SkillPoints"));
		PlayerPrefs.SetInt("SkillPoints", 0);
		PlayerPlanetControll.currentPlayerExpirience = 3100;
		Engine.Frame();
		// With the points zeroed, reaching 3100 adds one point for the single new level.
		Assert.Equal(1, PlayerPrefs.GetInt("SkillPoints"));
	}

	[Fact]
	public void Job11_PauseResumeHomeAndRestart()
	{
		PlayerPlanetControll p = Play.Level();
		Play.Click("Pause");
		Engine.Frame();
		// Pause sets contextMenu to 3, swaps the HUD for the pause panel and shows the banner ad.
		// Resume undoes all three, and Escape toggles between the two states.
		Assert.Equal(3, PlayerPlanetControll.contextMenu);
		Assert.True(Play.Shown("PausePanel") && !Play.Shown("GameHUD"));
		Assert.False(AdMobAndroid.bannerHidden);
		Play.Click("Resume");
		Engine.Frame();
		Assert.Equal(0, PlayerPlanetControll.contextMenu);
		Assert.True(Play.Shown("GameHUD") && !Play.Shown("PausePanel"));
		Assert.True(AdMobAndroid.bannerHidden);
		Play.Escape();
		Assert.Equal(3, PlayerPlanetControll.contextMenu);
		Play.Escape();
		Assert.Equal(0, PlayerPlanetControll.contextMenu);

		PlayerPrefs.SetInt("Stars", 10);
		Play.Frames(30);
		PlayerPlanetControll.curStars = 4;
		Play.Click("Pause");
		Engine.Frame();
		Play.Click("Restart");
		Engine.Frame();
		Engine.Frame();
		// Restart adds the run's 4 stars to the saved 10, builds a new player and zeroes curStars
		// and contextMenu. longMeter holds one frame's distance, so the new level has run one
		// frame.
		Assert.Equal(14, PlayerPrefs.GetInt("Stars"));
		Assert.NotSame(p, Scenes.Get<PlayerPlanetControll>("Cosmonaut"));
		Assert.Equal((0, 0), (PlayerPlanetControll.curStars, PlayerPlanetControll.contextMenu));
		Assert.Equal(Play.Step, PlayerPlanetControll.longMeter, 4);

		Time.timeScale = 0.5f;
		Play.Click("Pause");
		Engine.Frame();
		Play.Click("Home");
		// Home sets contextMenu to 5 and puts timeScale back to 1 at once, and the menu loads on
		// the next frame.
		Assert.Equal(5, PlayerPlanetControll.contextMenu);
		Assert.Equal(1, Time.timeScale);
		Engine.Frame();
		Assert.Equal("mainMenuNGUI", Application.loadedLevelName);
	}

	[Fact]
	public void Job11_RestartFromTheDeathScreenAddsTheRunsStarsOnce()
	{
		PlayerPlanetControll p = Play.Level();
		PlayerPrefs.SetInt("Stars", 10);
		PlayerPlanetControll.curStars = 5;
		Play.Touch(p, "Border");
		// Touching the border kills, and 62 frames reach the death screen. RestartDead then saves
		// 10 + 5 = 15 stars and loads test_Cosmo again.
		Play.Frames(62);
		Play.Click("RestartDead");
		Engine.Frame();
		Engine.Frame();
		Assert.Equal("test_Cosmo", Application.loadedLevelName);
		Assert.Equal(15, PlayerPrefs.GetInt("Stars"));
	}

	[Fact]
	public void Job11_ANewMapFromTheMenuStartsAFreshRun()
	{
		Play.Level();
		Play.Frames(120);
		PlayerPlanetControll.curStars = 6;
		Play.Click("Pause");
		Engine.Frame();
		Play.Click("Home");
		Engine.Frame();
		Play.Click("Play");
		Play.Click("Mars");
		// 26 frames cover the 0.4 s delay before Mars loads plus the load itself. The new run
		// starts with no stars and almost no distance.
		Play.Frames(26);
		Assert.Equal("mars", Application.loadedLevelName);
		Assert.Equal(0, PlayerPlanetControll.curStars);
		Assert.True(PlayerPlanetControll.longMeter < 0.05f);
	}
}
