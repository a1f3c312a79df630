/*
 * Checks game rules of the player controller in a scripted scene: skill levels saved in
 * PlayerPrefs becoming stats, experience thresholds setting the level and the experience bar,
 * black-hole streaks awarding stars, pickups stopping at their maxima, Escape handling, respawning
 * by spawners, and pause. Each test first brings the game to the menu or to a level through Play.
 * It then drives the game by setting static or instance fields and advancing frames through
 * Engine. It reads results back from objects that Scenes finds by name. Static fields such as
 * currentPlayerExpirience, curStars and contextMenu keep state between frames, so tests set them
 * directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests
{
	[Fact]
	public void SkillsTurnEachSavedLevelIntoItsStats()
	{
		// All eight skills get the same saved level, so a single table row predicts every stat at
		// once.
		string[] skills = { "SkillOilMagnate", "SkillThrifty", "SkillHealth", "SkillAmbulance", "SkillLucky", "SkillAmmunition", "SkillAgility", "SkillChance" };
		// oxygenPlus, maxOxygen, maxHealth, regenerateHealth, pribavkaCbrone, patroniRegenerate, upper, downer, pribavkaCmagnet
		float[][] table =
		{
			new[] { 6, 20, 80, 15, 5, 30, 6.5f, 4.5f, 5 },
			new[] { 7, 24, 100, 30, 7, 50, 7, 5, 7f },
			new[] { 10, 28, 120, 50, 10, 70, 7.5f, 5.5f, 9 },
			new[] { 12, 32, 140, 70, 12, 90, 8, 6, 11f },
			new[] { 15, 36, 150, 90, 15, 110, 8.2f, 6.2f, 13 },
			new[] { 18, 40, 200, 100, 17, 150, 8.5f, 6.5f, 15 },
		};
		// The row index is the saved level, so row 0 holds what every skill gives at level 0, for
		// example maxOxygen 20 and maxHealth 80.
		for (int level = 0; level < table.Length; level++)
		{
			// Each pass goes back to the menu, saves the level for every skill and reloads the
			// scene, so the stats are read from a fresh controller after one frame.
			Play.Menu();
			foreach (string skill in skills) PlayerPrefs.SetInt(skill, level);
			Engine.LoadLevel("test_Cosmo");
			Engine.Frame();
			PlayerPlanetControll p = Scenes.Get<PlayerPlanetControll>("Cosmonaut");
			Assert.Equal(table[level], new[] { p.oxygenPlus, p.maxOxygen, p.maxHealth, p.regenerateHealth, p.pribavkaCbrone, p.patroniRegenerate, p.upper, p.downer, p.pribavkaCmagnet });
		}
	}

	[Fact]
	public void LevelThresholdsSetLevelAndBar()
	{
		// Each case holds the experience, the expected level, the experience at which that level
		// starts (fix) and the experience at which the next level starts (need). The bar shows
		// progress between them: 500 experience at level 2 gives (500-500)/(1200-500) = 0.
		Play.Level();
		(int experience, int level, float fix, float need)[] cases =
		{
			(0, 1, 0, 500), (499, 1, 0, 500), (500, 2, 500, 1200), (789899, 28, 668400, 789900), (789900, 29, 789900, 933300), (1000000, 29, 789900, 933300),
		};
		foreach (var c in cases)
		{
			PlayerPlanetControll.currentPlayerExpirience = c.experience;
			Engine.Frame();
			Engine.Frame();
			Assert.Equal(c.level, PlayerPlanetControll.currentPlayerLevel);
			// Past the last threshold the bar is not capped. 1000000 gives
			// (1000000-789900)/(933300-789900) ≈ 1.465 while the level stays 29.
			Assert.Equal((c.experience - c.fix) / (c.need - c.fix), Scenes.Get<UISlider>("PlayerExpBar").sliderValue, 4);
		}
		// After the cases, the saved skill-point count equals 29, the highest level reached.
		Assert.Equal(29, PlayerPrefs.GetInt("SkillPoints"));
	}

	[Fact]
	public void BlackHolesInARowGiveTenMoreEachUpToAHundredAndHoleMinusResets()
	{
		PlayerPlanetControll p = Play.Level();
		// The expected total is 10·n(n+1)/2 with n capped at 10, so touches 1 to 4 add
		// 10+20+30+40. The total reaches 550 at the tenth hole, and the eleventh touch is asserted
		// at 550 as well.
		for (int hole = 1; hole <= 11; hole++)
		{
			// Hole0 is switched on before every touch, so each of the eleven touches lands on an
			// active hole.
			Scenes.Get("Hole0").SetActive(true);
			Play.Touch(p, "Hole0");
			int n = System.Math.Min(hole, 10);
			Assert.Equal(10 * n * (n + 1) / 2, PlayerPlanetControll.curStars);
		}
		Assert.Equal("100", p.plusStars.text);
		Assert.True(p.starsplus.All(a => a.isPlaying));
		// Touching HoleMinus1 breaks the streak, so the next hole adds the first step of 10 again:
		// 550 + 10 = 560.
		Play.Touch(p, "HoleMinus1");
		Scenes.Get("Hole0").SetActive(true);
		Play.Touch(p, "Hole0");
		Assert.Equal(560, PlayerPlanetControll.curStars);
	}

	[Fact]
	public void OxygenHealthAndAmmoStopAtTheirMaximum()
	{
		PlayerPlanetControll p = Play.Level();
		// Each value starts one below its maximum, so any pickup amount overshoots and the asserts
		// check the clamp.
		p.oxygen = p.maxOxygen - 1;
		p.health = p.maxHealth - 1;
		PlayerPlanetControll.patroni = p.maxPatroni - 1;
		Play.Touch(p, "oxy0");
		Play.Touch(p, "Aptechka0");
		Play.Touch(p, "ammo0");
		Assert.Equal(p.maxOxygen, p.oxygen);
		Assert.Equal(p.maxHealth, p.health);
		Assert.Equal(p.maxPatroni, PlayerPlanetControll.patroni);
		// The ammo bar is read after a frame, once patroni equals maxPatroni, and it must then
		// show exactly 1.
		Engine.Frame();
		Assert.Equal(1, p.patroniUI.sliderValue);
	}

	[Fact]
	public void EscapeIsIgnoredOnTheDeathScreenThePrizeCardsAndAPopupWhichItCloses()
	{
		Play.Level();
		// States 2 and 7 are the death screen and the prize cards named by the test, where Escape
		// must leave contextMenu unchanged.
		foreach (int state in new[] { 2, 7 })
		{
			PlayerPlanetControll.contextMenu = state;
			Play.Escape();
			Assert.Equal(state, PlayerPlanetControll.contextMenu);
		}
		// From state 0 with a popup and both panels open, one Escape clears popUpMenu and hides
		// the panels while contextMenu stays 0.
		PlayerPlanetControll.contextMenu = 0;
		Scenes.Get("ShopPanel").SetActive(true);
		Scenes.Get("SkillsPanel").SetActive(true);
		PlayerPlanetControll.popUpMenu = true;
		Play.Escape();
		Assert.Equal(0, PlayerPlanetControll.contextMenu);
		Assert.False(PlayerPlanetControll.popUpMenu || Play.Shown("ShopPanel") || Play.Shown("SkillsPanel"));
	}

	[Fact]
	public void MonsterAndBossSpawnersPlaceOnlyADeadOne()
	{
		Play.Level();
		// The boss and the monster get partial health, so a respawn shows up as a reset to
		// monsterMaxHealth.
		lifeGlavar boss = Scenes.Get<lifeGlavar>("Boss");
		boss.monsterCurHealth = 50;
		// Monster1 is marked dead and Monster0 alive, so 660 frames must leave the living Monster0
		// and the boss at their set health.
		Scenes.Get("Monster1Alive").SetActive(false);
		Scenes.Get("Monster0Alive").SetActive(true);
		lifeMonster monster = Scenes.Get<lifeMonster>("Monster0");
		monster.monsterCurHealth = 40;
		Play.Frames(60 * 11);
		Assert.Equal((40f, 50f), (monster.monsterCurHealth, boss.monsterCurHealth));
		// Once Monster0 and the boss are dead as well, the next spawns reset both to full health
		// and mark the boss alive again.
		Scenes.Get("Monster0Alive").SetActive(false);
		Scenes.Get("BossAlive").SetActive(false);
		Play.Frames(60 * 11);
		Assert.Equal(monster.monsterMaxHealth, monster.monsterCurHealth);
		Assert.Equal(boss.monsterMaxHealth, boss.monsterCurHealth);
		Assert.True(Scenes.Get("BossAlive").activeSelf);
	}

	[Fact]
	public void PauseStopsMoversAndSpawnersButTheMeteorSpawnerAndHoles()
	{
		Play.Level();
		// Positions and countdowns are recorded after Pause and one frame. Thirty more frames must
		// leave the listed movers and the six spawner countdowns unchanged, while Hole0 still
		// moves and the meteor countdown drops by 30 steps.
		Play.Click("Pause");
		Engine.Frame();
		string[] paused = { "Meteor0", "Group0", "Star0", "Monster1" };
		float[] x = paused.Select(n => Scenes.Get(n).transform.position.x).ToArray();
		float hole = Scenes.Get("Hole0").transform.position.x;
		float[] Countdowns() => new[]
		{
			Scenes.Get<InstanserMeteorits>("UfoSpawner").chastota, Scenes.Get<InstanserObj>("GroupSpawner").chastota,
			Scenes.Get<InstanserHoles>("HoleSpawner").chastota, Scenes.Get<InstanserMonster>("MonsterSpawner").chastota,
			Scenes.Get<InstanserGlavar>("BossSpawner").chastota, Scenes.Get<InstanserReferenceObj>("StarSpawner").chastota,
		};
		float[] countdowns = Countdowns();
		float meteors = Scenes.Get<instanserPrefabs>("MeteorSpawner").chastota;
		Play.Frames(30);
		Assert.Equal(x, paused.Select(n => Scenes.Get(n).transform.position.x).ToArray());
		Assert.NotEqual(hole, Scenes.Get("Hole0").transform.position.x);
		Assert.Equal(countdowns, Countdowns());
		// A precision of 3 digits allows for float rounding over 30 subtractions of Play.Step.
		Assert.Equal(meteors - 30 * Play.Step, Scenes.Get<instanserPrefabs>("MeteorSpawner").chastota, 3);
	}
}
