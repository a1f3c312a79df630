/*
 * Plays one run by hand: it advances time with Engine.Frame and Engine.Frames, sends OnPress and
 * OnClick messages to named objects, reports contacts through Scenes.Contact, and prints state
 * read from static fields, components, labels and PlayerPrefs. Scenes.Start must come first, since
 * it fills Scenes.named. Each level load refills that dictionary, so the player is fetched again
 * after a load.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the host's part for one run: the menu, the Moon level, flight, shooting, pickups, a hit, a
/// monster shot down, pause, death at the border and a restart. After each step it prints what the
/// player would see.
/// </summary>
public static class Program
{
	/// <summary>
	/// The Cosmonaut's controller in the current level. It must be fetched again after a load,
	/// because the old objects are destroyed and Scenes.named is refilled.
	/// </summary>
	static PlayerPlanetControll player;

	public static void Main()
	{
		Scenes.Start();
		Engine.Frame();
		Show("main menu");
		Click("Play");
		Show("after Play");
		// Engine loads a level asked for during a frame at that frame's end, so the Cosmonaut can
		// only be fetched after the frames that follow; Frames(0.5f) runs about 30 frames of 1/60
		// s.
		Click("Moon");
		Engine.Frames(0.5f);
		player = Scenes.Get<PlayerPlanetControll>("Cosmonaut");
		Engine.Frame();
		Show("Moon chosen, 0.4 s later the level is " + Application.loadedLevelName);

		float y = player.transform.position.y;
		// Engine.Send calls OnPress(true) on every component of Up, and the height is read before
		// and after about 60 frames to show the change.
		Scenes.Get("Up").SendMessage("OnPress", true);
		Engine.Frames(1);
		Console.WriteLine("> hold the up button 1 s: height " + y + " -> " + player.transform.position.y
			+ " (upper " + player.upper + "/s), flame lifetime " + player.jetpack.startLifetime);
		y = player.transform.position.y;
		Scenes.Get("Up").SendMessage("OnPress", false);
		Engine.Frames(1);
		Console.WriteLine("> release it 1 s: height " + y + " -> " + player.transform.position.y
			+ " (downer " + player.downer + "/s), flame lifetime " + player.jetpack.startLifetime);

		// About six frames pass with fire held. Each shot the weapon makes takes one from patroni
		// and adds a clone tagged bullet, which Bullets counts.
		Scenes.Get("Fire").SendMessage("OnPress", true);
		Engine.Frames(0.1f);
		Scenes.Get("Fire").SendMessage("OnPress", false);
		Console.WriteLine("> hold fire 0.1 s: " + Bullets().Length + " bullets flying, ammo " + PlayerPlanetControll.patroni);

		Scenes.Contact(player.gameObject, Scenes.Get("Star0"));
		float oxygen = player.oxygen;
		Scenes.Contact(player.gameObject, Scenes.Get("oxy0"));
		Console.WriteLine("> pick up a star and an oxygen tank: stars " + PlayerPlanetControll.curStars
			+ ", oxygen " + oxygen + " -> " + player.oxygen);
		Scenes.Contact(player.gameObject, Scenes.Get("Meteor0"));
		Engine.Frame();
		Console.WriteLine("> a meteor hits: health " + player.health + ", blood shown " + player.blood.enabled
			+ ", meteor exploded " + !Scenes.Get("Meteor0Body").activeSelf + ", experience " + PlayerPlanetControll.currentPlayerExpirience);

		ShootMonster();

		Click("Pause");
		Engine.Frames(0.1f);
		Show("Pause clicked");
		Click("Resume");
		Engine.Frames(0.1f);
		Show("Resume clicked");

		Console.WriteLine("> distance flown " + Mathf.RoundToInt(PlayerPlanetControll.longMeter) + ", best so far " + PlayerPrefs.GetFloat("bestLongScore"));
		Scenes.Contact(player.gameObject, Scenes.Get("Border"));
		Engine.Frames(1.1f);
		Show("the cosmonaut flies into the border");
		Console.WriteLine("  saved: best distance " + Math.Round(PlayerPrefs.GetFloat("bestLongScore"), 2) + ", stars " + PlayerPrefs.GetInt("Stars")
			+ ", experience " + PlayerPrefs.GetInt("currentPlayerExpirience"));

		Click("RestartDead");
		Engine.Frames(0.1f);
		// RestartDead reloads the level, which destroys the old Cosmonaut, so the new one is
		// looked up before Show reads its health bar.
		player = Scenes.Get<PlayerPlanetControll>("Cosmonaut");
		Engine.Frame();
		Show("Restart clicked: the level " + Application.loadedLevelName + " reloads");
		Console.WriteLine("  saved stars still " + PlayerPrefs.GetInt("Stars"));
	}

	/// <summary>Waits for the monster spawner, then shoots the monster it placed until it dies.</summary>
	static void ShootMonster()
	{
		GameObject monster = null;
		// Polls for up to 600 frames, 10 s of game time at full speed, for a Monster-tagged object
		// whose child 1 is on, the sign that its spawner has placed it.
		for (int i = 0; i < 600 && monster == null; i++)
		{
			Engine.Frame();
			monster = GameObject.FindGameObjectsWithTag("Monster").FirstOrDefault(m => m.transform.GetChild(1).gameObject.activeSelf);
		}
		float x = monster.transform.position.x;
		Engine.Frames(0.5f);
		MonsterForIstance mover = monster.GetComponent<MonsterForIstance>();
		Console.WriteLine("> " + monster.name + ", placed by its spawner at the pivot's x " + Scenes.Get("MonsterPivot").transform.position.x
			+ " and height " + monster.transform.position.y + ", flies at speed " + mover.speed + ": x " + x + ", 0.5 s later x "
			+ monster.transform.position.x + "; fire on " + monster.transform.GetChild(4).particleSystem.isPlaying);
		lifeMonster life = monster.GetComponent<lifeMonster>();
		int ammo = PlayerPlanetControll.patroni;
		// Each pass holds fire for one frame, releases it, then reports a contact between the
		// newest bullet and the monster, until its health is 0 or below. The drop in ammo counts
		// the shots.
		while (life.monsterCurHealth > 0)
		{
			Scenes.Get("Fire").SendMessage("OnPress", true);
			Engine.Frame();
			Scenes.Get("Fire").SendMessage("OnPress", false);
			Scenes.Contact(Bullets().Last(), monster);
		}
		Console.WriteLine("  " + (ammo - PlayerPlanetControll.patroni) + " shots later it dies: health " + life.monsterCurHealth
			+ ", alive " + monster.transform.GetChild(1).gameObject.activeSelf + ", fire on " + monster.transform.GetChild(4).particleSystem.isPlaying
			+ ", next speed " + mover.speed + ", medium kills " + PlayerPlanetControll.MediumEnemyKills
			+ ", experience " + PlayerPlanetControll.currentPlayerExpirience);
	}

	static GameObject[] Bullets()
	{
		return GameObject.FindGameObjectsWithTag("bullet");
	}

	/// <summary>
	/// OnClick goes with no value; Engine.Call invokes a method without parameters with no
	/// arguments.
	/// </summary>
	static void Click(string button)
	{
		Scenes.Get(button).SendMessage("OnClick");
	}

	static void Show(string step)
	{
		Console.WriteLine("== " + step);
		// Only active root objects count, and only those whose name ends in Panel or HUD, whose
		// tag ends in UI, or that are named Loading. In the menu at the start that is MainMenu,
		// tagged mainMenuUI, because the other panels are made inactive.
		string panels = string.Join(", ", Engine.objects.Where(go => go.transform.parent == null && go.activeSelf
			&& (go.name.EndsWith("Panel") || go.name.EndsWith("HUD") || go.tag.EndsWith("UI") || go.name == "Loading")).Select(go => go.name));
		Console.WriteLine("  panels shown: " + panels);
		if (Application.loadedLevelName == "mainMenuNGUI") return;
		Console.WriteLine("  state " + PlayerPlanetControll.contextMenu + ", health " + Label("HealthLabel") + " (bar " + player.healthUI.sliderValue
			+ "), oxygen " + Label("OxyLabel") + ", ammo " + Label("AmmoLabel") + ", distance " + Label("Distance")
			+ ", best " + Label("BestDistance") + ", stars " + Label("Stars")
			+ (Scenes.Get("PausePanel").activeSelf ? ", all stars " + Label("AllStars") : "") + ", " + Label("PlayerLevelLabel")
			+ ", banner hidden " + AdMobAndroid.bannerHidden);
	}

	static string Label(string name)
	{
		return Scenes.Get<UILabel>(name).text;
	}
}
