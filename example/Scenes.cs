/*
 * Builds each level's objects by hand when Engine loads a level: Start registers Load as
 * Engine.sceneLoader, and Load empties named, then calls MainMenu for mainMenuNGUI or Level for
 * any other name. Make creates, tags, parents and activates each object and files it under its
 * name, so a later object with the same name replaces the earlier entry. Level builds the player
 * before the HUD, because TouchButton looks up Weapon and Cosmonaut in named. Spawners then fills
 * the tagged enemy and pickup pools at x 100. Contact imitates a physics trigger by messaging both
 * objects.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lays out the two scenes the scripts expect, the main menu (mainMenuNGUI) and the level
/// (test_Cosmo, mars and neptune share it), with the game's own components wired as a scene file
/// would wire them. Every object is kept by name in <see cref="named"/>.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Filled by Make and emptied by Load, so after a load it holds only that level's objects.
	/// </summary>
	public static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();

	/// <summary>Makes Engine lay out these scenes and loads the main menu.</summary>
	public static void Start()
	{
		Application.levels = new[] { "mainMenuNGUI", "test_Cosmo", "mars", "neptune" };
		// This must be set before LoadLevel, which calls sceneLoader straight away, so the menu is
		// laid out before the first frame.
		Engine.sceneLoader = Load;
		Engine.LoadLevel("mainMenuNGUI");
	}

	public static GameObject Get(string name)
	{
		// An unknown name throws KeyNotFoundException from the dictionary indexer.
		return named[name];
	}

	public static T Get<T>(string name) where T : class
	{
		return named[name].GetComponent<T>();
	}

	/// <summary>A contact as physics reports it: OnTriggerEnter to both sides, while both colliders are on.</summary>
	public static void Contact(GameObject a, GameObject b)
	{
		// A disabled collider on either side blocks the contact. Otherwise each side gets the
		// other's collider, and DontRequireReceiver keeps an object without OnTriggerEnter from
		// logging an error.
		if (!a.collider.enabled || !b.collider.enabled) return;
		a.SendMessage("OnTriggerEnter", b.collider, SendMessageOptions.DontRequireReceiver);
		b.SendMessage("OnTriggerEnter", a.collider, SendMessageOptions.DontRequireReceiver);
	}

	static void Load(string level)
	{
		// Engine.LoadLevel has already destroyed the old objects, so their entries are dropped
		// before the new layout is made.
		named.Clear();
		// Every other name, whether test_Cosmo, mars or neptune, gets the same level layout.
		if (level == "mainMenuNGUI") MainMenu();
		else Level();
	}

	static GameObject Make(string name, Transform parent = null, string tag = "Untagged", bool active = true)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.parent = parent;
		// The object is registered even when inactive. An inactive one gets no Awake, Start,
		// updates or messages from Engine until it is switched on, because Engine visits and
		// messages only objects active in the hierarchy.
		go.SetActive(active);
		named[name] = go;
		return go;
	}

	static UILabel Label(string name, Transform parent)
	{
		return Make(name, parent).AddComponent<UILabel>();
	}

	static UISlider Slider(string name, Transform parent)
	{
		return Make(name, parent).AddComponent<UISlider>();
	}

	static ParticleSystem Particles(string name, Transform parent, bool active = true)
	{
		return Make(name, parent, "Untagged", active).AddComponent<ParticleSystem>();
	}

	static AudioClip Clip(string name)
	{
		// A clip holds only a name; AudioSource records the clips passed to PlayOneShot.
		return new AudioClip { name = name };
	}

	static menuButtons MenuButton(string name, Transform panel, params GameObject[] menuOn)
	{
		menuButtons button = Make(name, panel).AddComponent<menuButtons>();
		// menuOn receives the objects passed after the panel, for example ChooseMap for Play or
		// Loading for each map button.
		button.menuOn = menuOn;
		return button;
	}

	static gameplayUI UIButton(string name, Transform panel)
	{
		return Make(name, panel).AddComponent<gameplayUI>();
	}

	static void MainMenu()
	{
		// Every menu panel is a root object with a tag ending in UI, and only MainMenu starts
		// active. Loading has no such tag and is matched by its name in Program.Show.
		Transform main = Make("MainMenu", null, "mainMenuUI").transform;
		GameObject chooseMap = Make("ChooseMap", null, "shooseMapUI", false);
		GameObject about = Make("About", null, "aboutUI", false);
		GameObject settings = Make("Settings", null, "settingsUI", false);
		GameObject scores = Make("Scores", null, "scoresUI", false);
		GameObject help = Make("Help", null, "helpUI", false);
		Make("AreYouSure", null, "areyousureUI", false);
		GameObject loading = Make("Loading", null, "Untagged", false);

		MenuButton("Play", main, chooseMap).play = true;
		MenuButton("AboutButton", main, about).about = true;
		MenuButton("Options", main, settings).options = true;
		MenuButton("Exit", main).exit = true;
		MenuButton("Facebook", main).socialFace = true;
		MenuButton("Twitter", main).socialTwiter = true;
		MenuButton("VK", main).socialVK = true;
		MenuButton("BackAbout", about.transform, main.gameObject).backAbout = true;
		MenuButton("BackOptions", settings.transform, main.gameObject).BackOptions = true;
		MenuButton("BackScores", scores.transform, main.gameObject).BackScores = true;
		MenuButton("BackHelp", help.transform, main.gameObject).BackHelp = true;
		MenuButton("BackChooseMap", chooseMap.transform, main.gameObject).BackChooseMap = true;
		MenuButton("Moon", chooseMap.transform, loading).moon = true;
		MenuButton("Mars", chooseMap.transform, loading).mars = true;
		MenuButton("Neptune", chooseMap.transform, loading).neptune = true;
		// AreYouSure was registered by Make above, so Get finds it here.
		MenuButton("AysNo", Get("AreYouSure").transform).aysNo = true;
		MenuButton("AysYes", Get("AreYouSure").transform).aysYes = true;
		ToggleButtons(settings.transform);
		Make("LevelStart").AddComponent<LevelStart>().levelName = "test_Cosmo";
	}

	/// <summary>The sound and music switches and the music source, in the menu and in the pause panel.</summary>
	static void ToggleButtons(Transform panel)
	{
		string[] keys = { "sound", "music" };
		foreach (string key in keys)
		{
			// For sound this makes Toggle_sound with togleSound true, togleMusic false and
			// valriableSave sound, plus soundOn and soundOff under the same panel.
			gameplayUI toggle = UIButton("Toggle_" + key, panel);
			toggle.togleSound = key == "sound";
			toggle.togleMusic = key == "music";
			toggle.valriableSave = key;
			toggle.goTrue = new[] { Make(key + "On", panel) };
			toggle.goFalse = new[] { Make(key + "Off", panel) };
		}
		gameplayUI music = UIButton("Music", panel);
		music.musicSource = true;
		// The Music object's gameplayUI gets that object's own AudioSource in music.
		music.music = music.gameObject.AddComponent<AudioSource>();
	}

	static void Level()
	{
		// Tagged MainCamera so that Camera.main, which searches by that tag, finds it.
		Make("Main Camera", null, "MainCamera").AddComponent<Camera>();
		// Player must run before Hud, because TouchButton reads Weapon and Cosmonaut from named.
		PlayerPlanetControll player = Player();
		Hud(player);
		Spawners();
		GameObject destroyer = Make("Destroyer");
		destroyer.AddComponent<Collider>();
		destroyer.AddComponent<Destroyer>();
		// The border, tagged granica, needs a collider for Contact to reach it.
		Make("Border", null, "granica").AddComponent<Collider>();
		GameObject fps = Make("FPSController");
		fps.AddComponent<CharacterMotor>();
		fps.AddComponent<FPSInputController>();
		GameObject hover = Make("HoverButton");
		hover.AddComponent<Renderer>();
		hover.AddComponent<GUITextureButton>();
		GameObject sprite = Make("Sprite");
		sprite.AddComponent<Renderer>();
		sprite.AddComponent<spriteAnimation>().columns = 4;
	}

	static PlayerPlanetControll Player()
	{
		GameObject go = Make("Cosmonaut");
		// The collider lets Contact reach the Cosmonaut. The magnet field, Bronya and the three
		// jetpack particle systems start inactive.
		go.AddComponent<Collider>();
		Transform t = go.transform;
		PlayerPlanetControll p = go.AddComponent<PlayerPlanetControll>();
		p.maxPatroni = 100;
		p.playerOtgrebaet = 20;
		p.android = true;
		p.cosmonautMesh = Make("CosmonautMesh", t);
		p.magnetGo = Make("MagnetField", t, "Untagged", false);
		p.bronya = Make("Bronya", t, "Untagged", false);
		Make("MagnetPoint", t, "magnetPlayer");
		p.timeMagnet = Make("TimeMagnet", t).AddComponent<TextMesh>();
		p.timeBronya = Make("TimeBronya", t).AddComponent<TextMesh>();
		p.magnetParticle = Particles("MagnetParticle", t);
		p.particleBronya = Particles("BronyaParticle", t);
		p.particleBloodPlayer = Particles("BloodParticle", t);
		p.particleKuskiPlayer = Particles("GoreParticle", t);
		p.o2particle = Particles("O2Particle", t);
		p.starsParticle = Particles("StarsParticle", t);
		p.particleAptechka = Particles("AptechkaParticle", t);
		p.particleAmmo = Particles("AmmoParticle", t);
		p.particleMolnia = Particles("MolniaParticle", t);
		p.holeParticle = Particles("HoleParticle", t);
		p.jetpacks = new[] { Particles("Jetpack0", t, false), Particles("Jetpack1", t, false), Particles("Jetpack2", t, false) };
		p.sound = go.AddComponent<AudioSource>();
		p.coinsSound = Clip("coins");
		p.molniaSound = Clip("molnia");
		p.fuelSound = Clip("fuel");
		p.MagnetSound = Clip("magnet");
		p.blackHoleSound = Clip("blackHole");
		p.aptechkaSound = Clip("aptechka");
		p.ammoSound = Clip("ammo");
		p.bronyaSound = Clip("bronya");

		GameObject gun = Make("Weapon", t);
		// The weapon receives the bullet prefab that Bullet builds.
		gun.AddComponent<weapon>().bullet = Bullet();
		return p;
	}

	/// <summary>The bullet prefab: out of the scene, cloned by the weapon.</summary>
	static GameObject Bullet()
	{
		// Made through Make, so named["Bullet"] still points at the prefab after it leaves the
		// scene.
		GameObject bullet = Make("Bullet", null, "bullet");
		bullet.AddComponent<Renderer>();
		bullet.AddComponent<Collider>();
		BulletForIstance mover = bullet.AddComponent<BulletForIstance>();
		mover.speed = 30;
		Particles("BulletHit", bullet.transform);
		// MakePrefab removes the bullet and its BulletHit child from Engine.objects, so they get
		// no frames. Engine.Clone copies them and names a root copy Bullet(Clone).
		Engine.MakePrefab(bullet);
		return bullet;
	}

	static void Hud(PlayerPlanetControll p)
	{
		// GameHUD is the only panel active at the start. Each context_ array holds one panel, and
		// Program.Show lists the panels by their names ending in HUD or Panel.
		Transform hud = Make("GameHUD").transform;
		Transform dead = Make("DeadPanel", null, "Untagged", false).transform;
		Transform pause = Make("PausePanel", null, "Untagged", false).transform;
		Transform naviki = Make("SkillsPanel", null, "Untagged", false).transform;
		Transform shop = Make("ShopPanel", null, "Untagged", false).transform;
		Transform loto = Make("LotoPanel", null, "Untagged", false).transform;
		p.context_Game = new[] { hud.gameObject };
		p.context_Dead = new[] { dead.gameObject };
		p.context_Pause = new[] { pause.gameObject };
		p.context_Naviki = new[] { naviki.gameObject };
		p.context_shop = new[] { shop.gameObject };
		p.context_loto = new[] { loto.gameObject };
		p.context_loading = new[] { Make("LoadingPanel", null, "Untagged", false) };
		p.fuelUI = new[] { Make("FuelUI", hud) };
		p.JoysticsGUI = new[] { Make("Joysticks", hud) };

		p.labelHealth = Label("HealthLabel", hud);
		p.labelOxy = Label("OxyLabel", hud);
		p.labelPatroni = Label("AmmoLabel", hud);
		p.healthUI = Slider("HealthBar", hud);
		p.oxyUI = Slider("OxyBar", hud);
		p.patroniUI = Slider("AmmoBar", hud);
		p.levelLabel = Label("PlayerLevelLabel", hud);
		p.expBarSlider = Slider("PlayerExpBar", hud);
		p.plusStars = Label("PlusStars", hud);
		p.starsplus = new[] { Make("StarsPlus0", hud).AddComponent<Animation>(), Make("StarsPlus1", hud).AddComponent<Animation>() };
		p.blood = Make("Blood", hud).AddComponent<UITexture>();
		p.animLoto = loto.gameObject.AddComponent<Animation>();
		p.colliderLoto = Make("LotoCollider", loto);
		// Five loto cards, Card0 to Card4, all inactive.
		p.cardsLoto = new GameObject[5];
		for (int i = 0; i < 5; i++) p.cardsLoto[i] = Make("Card" + i, loto, "Untagged", false);

		UIButton("Pause", hud).pause = true;
		UIButton("Up", hud).UpButtonAndroid = true;
		UIButton("Fire", hud).FireButtonAndroid = true;
		gameplayUI levelLabel = UIButton("LevelLabel", hud);
		levelLabel.level = true;
		levelLabel.levelLabel = levelLabel.gameObject.AddComponent<UILabel>();
		gameplayUI expBar = UIButton("ExpBar", hud);
		expBar.expBars = true;
		expBar.expBarSlider = expBar.gameObject.AddComponent<UISlider>();
		ScoreLabel("Distance", hud).scores = true;
		ScoreLabel("BestDistance", hud).BestScores = true;
		StarLabel("Stars", hud).stars = true;
		// AllStars sits under PausePanel, not the HUD.
		StarLabel("AllStars", pause).starsAll = true;
		ochivkaNaEkrane ochivka = Make("Ochivka", hud).AddComponent<ochivkaNaEkrane>();
		// One component shows both stars and distance, on OchivkaStars and OchivkaDistance.
		ochivka.stars = ochivka.scores = true;
		ochivka.starss = Label("OchivkaStars", hud);
		ochivka.scoress = Label("OchivkaDistance", hud);
		// These are screen rectangles for GUITexture.HitTest, which is Rect.Contains. Fire spans x
		// 700 to 800 and y 0 to 100, so a touch at (750, 50) lands on it. Up spans x 0 to 100 at
		// the same height, and the hidden button spans y 380 to 480.
		TouchButton("TouchFire", hud, new Rect(700, 0, 100, 100)).ButtonFire = true;
		TouchButton("TouchUp", hud, new Rect(0, 0, 100, 100)).ButtonPlayerUp = true;
		TouchButton("TouchHidden", hud, new Rect(0, 380, 100, 100)).hide = true;

		UIButton("Resume", pause).pause2 = true;
		UIButton("Home", pause).home = true;
		// Restart in the pause panel and RestartDead in the dead panel both carry restart.
		UIButton("Restart", pause).restart = true;
		UIButton("RestartDead", dead).restart = true;
		gameplayUI shopButton = UIButton("Shop", pause);
		shopButton.shop = true;
		// Shop gets the shop panel in goTrue, and Back gets it in goTrue with the pause panel in
		// goFalse. LevelPoints gets the skills panel in goTrue, and BackToPause gets it in
		// goFalse.
		shopButton.goTrue = new[] { shop.gameObject };
		gameplayUI points = UIButton("LevelPoints", pause);
		points.levelPoints = true;
		points.goTrue = new[] { naviki.gameObject };
		gameplayUI back = UIButton("Back", shop);
		back.back = true;
		back.goTrue = new[] { shop.gameObject };
		back.goFalse = new[] { pause.gameObject };
		gameplayUI backToPause = UIButton("BackToPause", naviki);
		backToPause.backToPause = true;
		backToPause.goFalse = new[] { naviki.gameObject };
		ToggleButtons(pause);
		string[] skills = { "OilMagnate", "Thrifty", "Health", "Ambulance", "Lucky", "Ammunition", "Agility", "Chance" };
		foreach (string skill in skills)
		{
			gameplayUI button = UIButton(skill, naviki);
			// Each skill name must equal a public field of gameplayUI, because GetField returns
			// null for any other and SetValue on null throws. The field is set to true on that
			// skill's button.
			typeof(gameplayUI).GetField(skill).SetValue(button, true);
			// Each skill gets an inactive Info object and an active Icon object, for example
			// OilMagnateInfo and OilMagnateIcon.
			button.goTrue = new[] { Make(skill + "Info", naviki, "Untagged", false) };
			button.goFalse = new[] { Make(skill + "Icon", naviki) };
		}
	}

	static gameplayUI ScoreLabel(string name, Transform panel)
	{
		// ScoreLabel and StarLabel differ only in whether the UILabel goes to scoress or to
		// starss.
		gameplayUI label = UIButton(name, panel);
		label.scoress = label.gameObject.AddComponent<UILabel>();
		return label;
	}

	static gameplayUI StarLabel(string name, Transform panel)
	{
		gameplayUI label = UIButton(name, panel);
		label.starss = label.gameObject.AddComponent<UILabel>();
		return label;
	}

	static GUIButtonsTouch TouchButton(string name, Transform panel, Rect rect)
	{
		GUIButtonsTouch touch = Make(name, panel).AddComponent<GUIButtonsTouch>();
		// The GUITexture's pixelInset is the rectangle that HitTest checks.
		touch.button = touch.gameObject.AddComponent<GUITexture>();
		touch.button.pixelInset = rect;
		// These lookups need Player to have run in this load.
		touch.weapons = Get<weapon>("Weapon");
		touch.playerController = Get<PlayerPlanetControll>("Cosmonaut");
		return touch;
	}

	static Transform Pivot(string name)
	{
		Transform pivot = Make(name).transform;
		// Every pivot sits at x 40, y 0, while the pools wait at x 100.
		pivot.position = new Vector3(40, 0, 0);
		return pivot;
	}

	/// <summary>
	/// The spawners, each over its tagged pool. Pools wait out of view at x 100; a monster or boss
	/// whose child 1 is off is free for its spawner.
	/// </summary>
	static void Spawners()
	{
		instanserPrefabs meteors = Make("MeteorSpawner").AddComponent<instanserPrefabs>();
		meteors.pivotPoint = Pivot("MeteorPivot");
		// Every spawner gets minPos -4 and maxPos 5. They differ in chastota values, tag and
		// flags, for example chastotaMin 8 and chastotaMax 10 for bosses against 1 and 1 for
		// stars.
		meteors.minPos = -4; meteors.maxPos = 5; meteors.chastotaMax = 2;
		InstanserMeteorits ufos = Make("UfoSpawner").AddComponent<InstanserMeteorits>();
		ufos.pivotPoint = Pivot("UfoPivot");
		// The UFO spawner is given text nlo, the tag its UFO pool carries; the meteor and group
		// spawners get no tag here.
		ufos.minPos = -4; ufos.maxPos = 5; ufos.chastotaMax = 3; ufos.text = "nlo";
		InstanserObj groups = Make("GroupSpawner").AddComponent<InstanserObj>();
		groups.pivotPoint = Pivot("GroupPivot");
		groups.minPos = -4; groups.maxPos = 5; groups.chastotaMax = 4;
		InstanserHoles holes = Make("HoleSpawner").AddComponent<InstanserHoles>();
		holes.pivotPoint = Pivot("HolePivot");
		holes.minPos = -4; holes.maxPos = 5; holes.chastotaMin = 3; holes.chastotaMax = 5; holes.objTag = "blackHole";
		InstanserMonster monsters = Make("MonsterSpawner").AddComponent<InstanserMonster>();
		monsters.pivotPoint = Pivot("MonsterPivot");
		monsters.minPos = -4; monsters.maxPos = 5; monsters.chastotaMin = 2; monsters.chastotaMax = 3; monsters.objTag = "Monster";
		monsters.monster = true;
		InstanserGlavar bosses = Make("BossSpawner").AddComponent<InstanserGlavar>();
		bosses.pivotPoint = Pivot("BossPivot");
		bosses.minPos = -4; bosses.maxPos = 5; bosses.chastotaMin = 8; bosses.chastotaMax = 10; bosses.objTag = "glavar";
		bosses.monster = true;
		InstanserReferenceObj stars = Make("StarSpawner").AddComponent<InstanserReferenceObj>();
		stars.pivotPoint = Pivot("StarPivot");
		stars.minPos = -4; stars.maxPos = 5; stars.chastotaMin = 1; stars.chastotaMax = 1; stars.objTag = "star";
		stars.fuel = true;

		// Three each of meteors, UFOs and stars, such as Meteor0 to Meteor2. Program contacts
		// Meteor0 and Star0 by these names.
		for (int i = 0; i < 3; i++)
		{
			lifeMeteorit meteor = Enemy("Meteor" + i, "meteorit").AddComponent<lifeMeteorit>();
			meteor.gameObject.AddComponent<MeteoritForIstance>();
			// The chained assignment starts each meteor at full health, 40 of 40.
			meteor.monsterMaxHealth = meteor.monsterCurHealth = 40;
			meteor.ExpForPlayer = 50;
			meteor.healthbar = Child(meteor, 0);
			// Both meteor particle fields point at child 3, the Explosion system, while a UFO uses
			// the Body's ParticleEmitter, child 2, for both.
			meteor.expParticle = meteor.explodeParticle = Child(meteor, 3).particleSystem;
			meteor.mainSource = meteor.gameObject.AddComponent<AudioSource>();
			meteor.explodeMeteorit = Clip("explode");
			meteor.baseTexture = new Texture2D();

			lifeBullet ufo = Enemy("Ufo" + i, "nlo").AddComponent<lifeBullet>();
			ufo.gameObject.AddComponent<MeteoritForIstance>();
			ufo.monsterMaxHealth = ufo.monsterCurHealth = 40;
			ufo.ExpForPlayer = 100;
			ufo.healthbar = Child(ufo, 0);
			ufo.expParticle = ufo.explodeParticle = Child(ufo, 2).GetComponent<ParticleEmitter>();
			ufo.baseTexture = new Texture2D();

			GameObject star = Make("Star" + i, null, "star");
			star.transform.position = new Vector3(100, 0, 0);
			star.AddComponent<Collider>();
			star.AddComponent<ReferenceObjForIstance>();
		}
		// Two each of monsters, pickup groups and holes; Monster0 and Monster1 are the only
		// monsters for ShootMonster to find.
		for (int i = 0; i < 2; i++)
		{
			lifeMonster monster = Enemy("Monster" + i, "Monster").AddComponent<lifeMonster>();
			monster.gameObject.AddComponent<MonsterForIstance>();
			monster.monsterMaxHealth = monster.monsterCurHealth = 100;
			monster.ExpForPlayer = 200;
			monster.healthbar = Child(monster, 0);
			// Monsters and the boss split the two fields: expParticle is the Body emitter, child
			// 2, and explodeParticle is the Explosion system, child 3.
			monster.expParticle = Child(monster, 2).GetComponent<ParticleEmitter>();
			monster.explodeParticle = Child(monster, 3).particleSystem;
			monster.mainSource = monster.gameObject.AddComponent<AudioSource>();
			monster.explodeMeteorit = Clip("explode");
			monster.baseTexture = new Texture2D();

			GameObject group = Make("Group" + i, null, "molniaDvig");
			group.transform.position = new Vector3(100, 0, 0);
			group.AddComponent<ObjForIstance>();
			// Each group holds seven children with colliders, named by tag plus index, such as
			// oxy0 or enemyBullet1. Only the molnia child gets a ParticleSystem.
			string[] pickups = { "molnia", "oxy", "Aptechka", "ammo", "magnet", "bronya", "enemyBullet" };
			foreach (string tag in pickups)
			{
				GameObject pickup = Make(tag + i, group.transform, tag);
				pickup.AddComponent<Collider>();
				if (tag == "molnia") pickup.AddComponent<ParticleSystem>();
			}

			GameObject hole = Make("Hole" + i, null, "blackHole");
			hole.transform.position = new Vector3(100, 0, 0);
			hole.AddComponent<Collider>();
			hole.AddComponent<objForIstance>();
			// The hole's HoleMinus child has a collider of its own, separate from the hole's.
			Make("HoleMinus" + i, hole.transform, "HoleMinus").AddComponent<Collider>();
		}
		// A single boss at full health 200 with ExpForPlayer 1000, moved by the same
		// MonsterForIstance as the monsters.
		lifeGlavar boss = Enemy("Boss", "glavar").AddComponent<lifeGlavar>();
		boss.gameObject.AddComponent<MonsterForIstance>();
		boss.monsterMaxHealth = boss.monsterCurHealth = 200;
		boss.ExpForPlayer = 1000;
		boss.healthbar = Child(boss, 0);
		boss.expParticle = Child(boss, 2).GetComponent<ParticleEmitter>();
		boss.explodeParticle = Child(boss, 3).particleSystem;
		boss.mainSource = boss.gameObject.AddComponent<AudioSource>();
		boss.explodeMeteorit = Clip("explode");
		boss.baseTexture = new Texture2D();
	}

	/// <summary>
	/// The index follows the order in which Enemy creates the children, so changing that order
	/// changes what every caller gets.
	/// </summary>
	static GameObject Child(Component enemy, int index)
	{
		return enemy.transform.GetChild(index).gameObject;
	}

	/// <summary>
	/// An enemy out of view, with its children as the scripts index them: 0 health bar, 1 alive
	/// (off: free for its spawner), 2 body, 3 explosion, 4 fire.
	/// </summary>
	static GameObject Enemy(string name, string tag)
	{
		GameObject go = Make(name, null, tag);
		go.transform.position = new Vector3(100, 0, 0);
		go.AddComponent<Collider>();
		Transform t = go.transform;
		// The health bar's renderer bounds are 2 by 0.4 units, centred at the origin.
		Make(name + "Healthbar", t).AddComponent<Renderer>().bounds = new Bounds(Vector3.zero, new Vector3(2, 0.4f, 0));
		// Alive starts off, so every new enemy counts as free for its spawner. ShootMonster waits
		// for this child to turn on.
		Make(name + "Alive", t, "Untagged", false);
		Make(name + "Body", t).AddComponent<ParticleEmitter>();
		Particles(name + "Explosion", t);
		// MonsterOgonb on Fire makes the ogonbTrue and ogonbFalse messages start and stop this
		// particle system.
		Particles(name + "Fire", t).gameObject.AddComponent<MonsterOgonb>();
		return go;
	}
}
