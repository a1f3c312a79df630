/*
 * Checks the fighting in the test_Cosmo level: the weapon, bullets hitting each kind of enemy, and
 * the prize cards after a boss dies. Every test starts from Play.Level, so the engine and scenes
 * start fresh. The static fields of PlayerPlanetControll outlive a test, and the tests set and
 * read them directly. Shoot is the shared path for a hit: it holds Fire for one frame so the
 * weapon spawns a bullet, then reports that bullet's contact with a named target through
 * Scenes.Contact instead of waiting for it to fly there.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	static GameObject Shoot(PlayerPlanetControll p, string target)
	{
		Play.Press("Fire", true);
		Engine.Frame();
		Play.Press("Fire", false);
		// Last() relies on FindGameObjectsWithTag keeping the order of Engine.objects, so the
		// bullet fired on this frame is expected at the end.
		GameObject bullet = GameObject.FindGameObjectsWithTag("bullet").Last();
		Scenes.Contact(bullet, Scenes.Get(target));
		return bullet;
	}

	[Fact]
	public void Job12_ABossDeathShowsThePrizeCardsOnce()
	{
		PlayerPlanetControll p = Play.Level();
		lifeGlavar boss = Scenes.Get<lifeGlavar>("Boss");
		// Counts health down by 20 a shot, the damage one bullet does in Job16. A boss with
		// monsterMaxHealth 100 takes five shots, at 100, 80, 60, 40 and 20.
		for (float health = boss.monsterMaxHealth; health > 0; health -= 20) Shoot(p, "Boss");
		// contextMenu reads 7 straight after the kill, before any frame has run, while the prize
		// panel appears only on the following frame.
		Assert.Equal(7, PlayerPlanetControll.contextMenu);
		Assert.Equal(1, PlayerPlanetControll.HardEnemyKills);
		Engine.Frame();
		Assert.True(Play.Shown("LotoPanel"));
		Assert.True(p.animLoto.isPlaying);
		Assert.All(p.cardsLoto, card => Assert.True(card.activeSelf));
		// The LotoCollider object is switched off while the cards are up.
		Assert.False(Scenes.Get("LotoCollider").activeSelf);
		Assert.Equal(1, PlayerPlanetControll.lotoActivate);
		// A card the player turns off stays off on the next frame, so the cards are not switched
		// back on each frame.
		p.cardsLoto[0].SetActive(false);
		Engine.Frame();
		Assert.False(p.cardsLoto[0].activeSelf);
	}

	[Fact]
	public void Job13_SoundAndMusicSwitchesFlipTheirKeysAndMuteTheMusic()
	{
		Play.Level();
		Play.Click("Pause");
		// On a fresh save both keys are 0, so after pausing, sound shows as off and the music
		// source is muted.
		Play.Frames(2);
		Assert.True(Play.Shown("soundOff") && !Play.Shown("soundOn"));
		Assert.True(Scenes.Get<AudioSource>("Music").mute);
		Play.Click("Toggle_sound");
		Play.Click("Toggle_music");
		Engine.Frame();
		// One click on each switch flips its key from 0 to 1, and a second click on music flips it
		// back to 0 and mutes the music again.
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("sound"), PlayerPrefs.GetInt("music")));
		Assert.True(Play.Shown("soundOn") && !Play.Shown("soundOff"));
		Assert.True(Play.Shown("musicOn") && !Play.Shown("musicOff"));
		Assert.False(Scenes.Get<AudioSource>("Music").mute);
		Play.Click("Toggle_music");
		Engine.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.True(Scenes.Get<AudioSource>("Music").mute);
	}

	[Fact]
	public void Job14_SkillAndShopButtonsShowAndHideTheirPanels()
	{
		Play.Level();
		Play.Click("Pause");
		Engine.Frame();
		Play.Click("Shop");
		Assert.True(Play.Shown("ShopPanel"));
		Play.Click("Back");
		// Back hides the shop and leaves PausePanel switched on.
		Assert.True(!Play.Shown("ShopPanel") && Scenes.Get("PausePanel").activeSelf);
		Play.Click("LevelPoints");
		Assert.True(Play.Shown("SkillsPanel"));
		foreach (string skill in new[] { "OilMagnate", "Thrifty", "Health", "Ambulance", "Lucky", "Ammunition", "Agility", "Chance" })
		{
			Play.Click(skill);
			// Each skill button shows its own Info object and hides its Icon.
			Assert.True(Play.Shown(skill + "Info") && !Play.Shown(skill + "Icon"), skill);
		}
		Play.Click("BackToPause");
		Assert.False(Play.Shown("SkillsPanel"));
		// This checks activeSelf rather than Shown. The first skill's info stays switched on after
		// later skills were clicked, though its hidden panel keeps it out of the hierarchy.
		Assert.True(Scenes.Get("OilMagnateInfo").activeSelf);
	}

	[Fact]
	public void Job15_TheWeaponFiresMovingBulletsWhileInPlayWithAmmo()
	{
		PlayerPlanetControll p = Play.Level();
		Play.Press("Fire", true);
		Play.Frames(5);
		// Holding Fire spends one cartridge and spawns one bullet each frame, so five frames give
		// five bullets.
		Assert.Equal(p.maxPatroni - 5, PlayerPlanetControll.patroni);
		GameObject[] bullets = GameObject.FindGameObjectsWithTag("bullet");
		Assert.Equal(5, bullets.Length);
		Vector3 at = bullets[0].transform.position;
		Engine.Frame();
		// A bullet moves speed * Play.Step along x each frame, checked to three decimal places.
		Assert.Equal(at.x + bullets[0].GetComponent<BulletForIstance>().speed * Play.Step, bullets[0].transform.position.x, 3);
		PlayerPlanetControll.patroni = 0;
		Engine.Frame();
		// Still six: the frame just before fired the sixth bullet, and with patroni at 0 this
		// frame fires none.
		Assert.Equal(6, GameObject.FindGameObjectsWithTag("bullet").Length);
		PlayerPlanetControll.patroni = 10;
		Play.Click("Pause");
		Play.Frames(2);
		// While the game is paused, holding Fire spends nothing.
		Assert.Equal(10, PlayerPlanetControll.patroni);
		Play.Press("Fire", false);
		Play.Click("Resume");
		Input.touchList.Add(new Touch { position = new Vector2(750, 50) });
		Input.touchList.Add(new Touch { position = new Vector2(400, 300) });
		Engine.Frame();
		// With Fire released, the two touches together spend one cartridge in a frame, so 10
		// becomes 9.
		Assert.Equal(9, PlayerPlanetControll.patroni);
	}

	[Fact]
	public void Job16_BulletsHurtEnemiesAndKillThemAtZero()
	{
		PlayerPlanetControll p = Play.Level();
		lifeMeteorit meteor = Scenes.Get<lifeMeteorit>("Meteor1");
		GameObject bullet = Shoot(p, "Meteor1");
		// One hit takes 20 health, hides the bullet's renderer and bursts 15 particles from its
		// first child.
		Assert.Equal(meteor.monsterMaxHealth - 20, meteor.monsterCurHealth);
		Assert.False(bullet.renderer.enabled);
		Assert.Equal(15, bullet.transform.GetChild(0).particleSystem.particleCount);
		Scenes.Contact(bullet, Scenes.Get("Meteor2"));
		// The spent bullet touching Meteor2 leaves it at full health, so each bullet hurts only
		// once.
		Assert.Equal(meteor.monsterMaxHealth, Scenes.Get<lifeMeteorit>("Meteor2").monsterCurHealth);
		Engine.Frame();
		Assert.Equal(3, GUI.drawn.Count);
		// The third texture is the health fill: the first texture's width less two borders, scaled
		// by health. A 100-wide bar with borderSize 2 at 80 of 100 health gives 96 * 0.8 = 76.8.
		Assert.Equal((GUI.drawn[0].rect.width - 2 * meteor.borderSize) * meteor.monsterCurHealth / meteor.monsterMaxHealth, GUI.drawn[2].rect.width, 3);
		Assert.Equal(Color.red, GUI.drawn[2].color);
		Shoot(p, "Meteor1");
		// The second hit kills, giving the experience, one lite kill, a hidden body, a disabled
		// collider, one sound and a 30-particle explosion.
		Assert.Equal(meteor.ExpForPlayer, PlayerPlanetControll.currentPlayerExpirience);
		Assert.Equal(1, PlayerPlanetControll.liteEnemyKills);
		Assert.False(Scenes.Get("Meteor1Body").activeSelf || meteor.collider.enabled);
		Assert.Single(meteor.mainSource.played);
		Assert.Equal(30, meteor.explodeParticle.particleCount);
		Engine.Frame();
		// Nothing is drawn on the frame after the kill, the dead meteor included.
		Assert.Empty(GUI.drawn);

		lifeBullet ufo = Scenes.Get<lifeBullet>("Ufo1");
		bullet = Shoot(p, "Ufo1");
		// A UFO hit removes the bullet from the engine instead of just hiding it.
		Assert.DoesNotContain(bullet, Engine.objects);
		Assert.Equal(ufo.monsterMaxHealth - 20, ufo.monsterCurHealth);

		GameObject monster = Scenes.Get("Monster1");
		lifeMonster life = monster.GetComponent<lifeMonster>();
		MonsterForIstance mover = monster.GetComponent<MonsterForIstance>();
		Assert.True(monster.transform.GetChild(1).gameObject.activeSelf);
		Assert.True(monster.transform.GetChild(4).particleSystem.isPlaying);
		while (life.monsterCurHealth > 0) Shoot(p, "Monster1");
		Assert.False(monster.transform.GetChild(1).gameObject.activeSelf);
		Assert.False(monster.transform.GetChild(4).particleSystem.isPlaying);
		// Assert.InRange takes the low end first, so a dead monster's new speed lies from maxSpeed
		// + 1 up to minSpeed.
		Assert.InRange(mover.speed, mover.maxSpeed + 1, mover.minSpeed);
		Assert.Equal(1, PlayerPlanetControll.MediumEnemyKills);

		monster.SendMessage("MonsterNew");
		// MonsterNew restores full health. monstrHeatlh leaves the wounded UFO 20 down but gives
		// the dead meteor full health again.
		Assert.Equal(life.monsterMaxHealth, life.monsterCurHealth);
		ufo.SendMessage("monstrHeatlh");
		Assert.Equal(ufo.monsterMaxHealth - 20, ufo.monsterCurHealth);
		meteor.SendMessage("monstrHeatlh");
		Assert.Equal(meteor.monsterMaxHealth, meteor.monsterCurHealth);
	}
}
