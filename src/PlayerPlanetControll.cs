/*
 * Runs the player in a flight run. FixedUpdate lifts or drops the cosmonaut from a held control.
 * Update drains oxygen, counts distance, refreshes the HUD, works out the level from experience
 * and switches UI panels through the static contextMenu state code. OnTriggerEnter turns contacts
 * into changes to health, oxygen, ammo, stars and power-up timers, and a fatal contact runs a
 * delayed death that saves the best distance, stars and experience to PlayerPrefs. Start must run
 * first, because Skills sets the stat limits before health, oxygen and ammo are filled. Static
 * fields are shared with other scripts and keep their values across a scene reload until Start
 * resets them.
 */
using UnityEngine;
using System.Collections;

public class PlayerPlanetControll : MonoBehaviour {

	public bool pc;
	public float upper;
	public float downer;
	
	/// <summary>
	/// Seconds of play counted in Update while contextMenu is 0. It is the run's distance score,
	/// and Dead compares it with bestLongScore.
	/// </summary>
	public static float longMeter;
	/// <summary>
	/// Loaded from PlayerPrefs in Start. Dead replaces it when longMeter is equal or higher.
	/// </summary>
	public static float bestLongScore;
	/// <summary>
	/// Current ammo. Start fills it to maxPatroni, ammo pickups add to it and cap it at maxPatroni,
	/// and Update shows it as a label and a slider.
	/// </summary>
	public static int patroni;
	public int maxPatroni;
	/// <summary>
	/// Set to 1 by a magnet pickup and back to 0 by Update once magnetTimer drops below zero.
	/// </summary>
	public static int magniteActive;
	public int maybeScores;
	/// <summary>
	/// UI state code that contextMenus reads every frame: 0 shows the game panels, 2 the death
	/// panels, 3 the pause panels, 5 the loading panels and 7 the lottery panels. States 4 and 6
	/// only hide the game and loading panels, and any other value changes nothing.
	/// </summary>
	public static int contextMenu = 0;
	/// <summary>
	/// Stars gained in this run. Dead or SaveGame adds them to the saved total, and Start and
	/// RestartLevel set them back to 0.
	/// </summary>
	public static int curStars;
	/// <summary>
	/// Saved star total, read again from PlayerPrefs every Update, so a change saved by other code
	/// shows on the next frame.
	/// </summary>
	public static int Stars;
	public float oxygen;
    /// <summary>
    /// Oxygen added by each oxy pickup. Skills sets it from SkillOilMagnate, from 6 up to 18.
    /// </summary>
    public int oxygenPlus;
	/// <summary>
	/// Update drains oxygen by one unit per second of play, so a maxOxygen of 20 gives 20 seconds
	/// of flight without a pickup.
	/// </summary>
	public float maxOxygen;
	public GameObject cosmonautMesh;
	

	/// <summary>
	/// Set by damaging contacts. bloodScreen shows the blood texture while it is true, and
	/// bloodWait clears it after 0.2 seconds.
	/// </summary>
	public bool bloodActive;

	public GameObject magnetGo;

	public GameObject bronya;
	/// <summary>
	/// Seconds left on the bronya power-up. Update counts it down through timBron while it is zero
	/// or more, and hides bronya once it drops below zero.
	/// </summary>
	public float bronyaTimer;
	/// <summary>
	/// Time given to bronyaTimer on a pickup. Skills sets it from SkillLucky, from 5 up to 17.
	/// </summary>
	public float pribavkaCbrone;
	/// <summary>
	/// Counts down like bronyaTimer, and when it drops below zero Update hides magnetGo and clears
	/// magniteActive.
	/// </summary>
	public float magnetTimer;
	/// <summary>
	/// Time given to magnetTimer on a pickup. Skills sets it from SkillChance, from 5 up to 15 in
	/// steps of 2.
	/// </summary>
	public float pribavkaCmagnet;
	public TextMesh timeMagnet;
	public TextMesh timeBronya;

	public bool toggleButton;
	
	

	/// <summary>
	/// The contact handlers keep it between 0 and maxHealth, and any contact that leaves it at 0
	/// starts the death coroutine.
	/// </summary>
	public float health;
	public float maxHealth;
	
	/// <summary>
	/// PlayerLevels sets these four from fixed thresholds. fix is the experience where the current
	/// level starts, and need is where the next level starts.
	/// </summary>
	public static int fixPlayerExpirience;
	public static int currentPlayerExpirience;
	public static int needPlayerExpirience;
	public static int currentPlayerLevel;
	
	/// <summary>
	/// Health lost on each hit from a meteorit, nlo, molnia or enemyBullet contact.
	/// </summary>
	public int playerOtgrebaet;

	// partikles
	public ParticleSystem magnetParticle;
	public ParticleSystem particleBronya;
	public ParticleSystem particleBloodPlayer;
    public ParticleSystem particleKuskiPlayer;
    /// <summary>
    /// One entry per jetpack choice. Start picks the entry at the saved ThingJets index, so that
    /// index must be inside the array.
    /// </summary>
    public ParticleSystem[] jetpacks;
    public ParticleSystem jetpack;
	public ParticleSystem o2particle;
	public ParticleSystem starsParticle;
	public ParticleSystem particleAptechka;
	public ParticleSystem particleAmmo;
	public ParticleSystem particleMolnia;
	
	
	/// <summary>
	/// Copy of the saved SkillPoints count, read again on every PlayerLevels call.
	/// </summary>
	public static int pointsLevels;

	public int meteoritExp;
	public int meteritMoney;
	public int monsterExp;
	public int monsterMoney;
	public bool pause;
	/// <summary>
	/// Set by beforeDead. While true, upward flight is blocked and Update stops switching between
	/// the fuel and joystick UI.
	/// </summary>
	public bool dead;
	public Animator animators;
	public bool android;
	
	public float expirienceBarLenght;

		/// <summary>
		/// When true, the next Update saves the level and calls RestartLevel. Start clears it.
		/// </summary>
		public static bool restartLevel;
		
		public UILabel labelHealth;
		public UILabel labelOxy;
		public UISlider healthUI;
		public UISlider oxyUI;
		public UISlider patroniUI;
		
		public UILabel labelPatroni;
		public UILabel labelExpPoints;
		public UILabel labelBestScores;
		public UILabel labelYourScores;
		
		public UIButton buttonPause;
		public UIButton buttonHome;
		public UIButton buttonRestart;
		public UIButton buttonShop;
        public UIButton buttonRecords;
		public UIButton buttonHelp;
		public UIButton buttonQuest;
        public UIButton buttonExpPoints;
		
		public UITexture blood;
		public UITexture pausePhone;
		
		// context Objects turn on and off
		public GameObject[] context_Game;
		public GameObject[] context_Dead;
		public GameObject[] context_Pause;
		public GameObject[] context_Naviki;
		public GameObject[] context_loading;
        public GameObject[] context_shop;
	    public GameObject[] context_loto;


		
		/// <summary>
		/// On Android, Update swaps these with JoysticsGUI by oxygen level. Elsewhere the joysticks
		/// stay hidden.
		/// </summary>
		public GameObject[] fuelUI;
		public GameObject[] JoysticsGUI;
		/// <summary>
		/// A second lift input, checked together with controlPoleta in FixedUpdate.
		/// </summary>
		public static bool androidButtonUpPress;
	
		public int jet;
		/// <summary>
		/// Health restored by each Aptechka pickup. Skills sets it from SkillAmbulance, from 15 up
		/// to 100.
		/// </summary>
		public int regenerateHealth;
		/// <summary>
		/// Ammo added by each ammo pickup. Skills sets it from SkillAmmunition, from 30 up to 150.
		/// </summary>
		public int patroniRegenerate;
	
		/// <summary>
		/// While true, Escape leaves contextMenu unchanged but still closes the Naviki and shop
		/// panels and clears this flag.
		/// </summary>
		public static bool popUpMenu;
	
		// sound & audio-clips
		public AudioSource sound;
		
		public AudioClip coinsSound;
		public AudioClip molniaSound;
		public AudioClip fuelSound;
		public AudioClip MagnetSound;
		public AudioClip blackHoleSound;
		public AudioClip aptechkaSound;
		public AudioClip ammoSound;
		public AudioClip bronyaSound;
		
	
		/// <summary>
		/// Held flight control. JetpackControl sets it, and Start and an Escape that resumes play
		/// clear it.
		/// </summary>
		public static bool controlPoleta;
		
		/// <summary>
		/// Kill counters loaded in Start and saved by Update on every frame spent outside play
		/// state 0.
		/// </summary>
		public static int liteEnemyKills;
		public static int MediumEnemyKills;
		public static int HardEnemyKills;
		
		/// <summary>
		/// Number of black holes hit in a row. A HoleMinus contact sets it back to 0, and hole
		/// number n in the chain gives 10 times n stars.
		/// </summary>
		public int cepochkaHoles;
		public ParticleSystem holeParticle;
		public UILabel plusStars;
		public Animation[] starsplus;
		public int[] starsLotoArray;
		public int viborkaIzLoto;
		/// <summary>
		/// Stays 0 until lotoReload shows the cards, then becomes 1 so the cards are shown only
		/// once. Start does not reset it.
		/// </summary>
		public static int lotoActivate;
		public UILabel[] starsLotoLabels;
		
		void Start () 
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts every counter
            // at zero.
            liteEnemyKills = PlayerPrefs.GetInt("LEnemyK");
            MediumEnemyKills = PlayerPrefs.GetInt("MEnemyK");
            HardEnemyKills = PlayerPrefs.GetInt("HEnemyK");

			// Must come before the fills below, because maxHealth and maxOxygen are set inside
			// Skills.
			Skills();
			longMeter = 0;
			curStars = 0;
			magniteActive = 0;
			controlPoleta = false;
			patroni = maxPatroni;
            // The saved jetpack index picks one entry, and only that entry is switched on. An
            // index outside jetpacks throws here.
            jet = PlayerPrefs.GetInt("ThingJets");
		    jetpack = jetpacks[jet];
            jetpack.gameObject.SetActive(true);
			dead = false;
		   	restartLevel = false;
			health = maxHealth;
			oxygen = maxOxygen;
		
			isPause = false;
			
			// Start runs again after every reload, so each scene load begins at normal time speed.
			Time.timeScale = 1;
			
			bestLongScore = PlayerPrefs.GetFloat("bestLongScore");
			Stars = PlayerPrefs.GetInt("Stars");
			
			// Only the experience total is loaded here. PlayerLevels works out the level from it
			// on every frame.
			currentPlayerExpirience = PlayerPrefs.GetInt("currentPlayerExpirience");
			
			expirienceBarLenght = Screen.width/2;
			// State 0 makes the first contextMenus call show the game panels.
			contextMenu = 0;
        }

        /// <summary>
        /// Acts only when contextMenu is 7 and lotoActivate is 0. It disables colliderLoto, plays
        /// animLoto and switches on the first five cardsLoto. contextMenus calls it on every
        /// lottery frame, so setting lotoActivate to 1 keeps it from doing this again.
        /// </summary>
        public void lotoReload()
        {
			if(lotoActivate == 0)
			{
				if(contextMenu == 7)
				{
					colliderLoto.SetActive(false);
					animLoto.Play();
					for(int i = 0; i <= 4; i++)
					{
						cardsLoto[i].SetActive(true);
						lotoActivate = 1;
					}
				}
			}
		}
		
		/// <summary>
		/// Update calls this on every frame after handling Escape. It maps contextMenu onto the ad
		/// banner, the panel arrays and isPause. A state only changes the arrays it names, so
		/// states 4, 6 and 7 leave the other panels as the previous state left them.
		/// </summary>
		private void contextMenus()
		{
			
			// The banner call gets true in play state 0 and false in every other state.
			if(contextMenu == 0)
			{
				AdMobAndroid.hideBanner(true);
			}
			else
			{
				AdMobAndroid.hideBanner(false);
			}
			
			
			if(contextMenu == 0)
			{
				isPause = false;
				foreach(GameObject obj in context_Game)
				NGUITools.SetActive(obj, true);
				foreach(GameObject obj in context_Dead)
				NGUITools.SetActive(obj, false);
				foreach(GameObject obj in context_Pause)
				NGUITools.SetActive(obj, false);
				foreach(GameObject obj in context_loading)
				NGUITools.SetActive(obj, false);
			     // Play state 0 also hides the lottery panels, so going from state 7 back to play
			     // closes them.
			     foreach(GameObject obj in context_loto)
			     NGUITools.SetActive(obj, false);
                
			}
			 
			
			// Death screen, entered through Dead.
			if(contextMenu == 2)
			{
				isPause = true;
				foreach(GameObject obj in context_Game)
				NGUITools.SetActive(obj, false);
				foreach(GameObject obj in context_Dead)
				NGUITools.SetActive(obj, true);
				foreach(GameObject obj in context_Pause)
				NGUITools.SetActive(obj, false);
				foreach(GameObject obj in context_loading)
				NGUITools.SetActive(obj, false);
			}
			
			if(contextMenu == 3)
			{
				isPause = true;
				foreach(GameObject obj in context_Game)
				NGUITools.SetActive(obj, false);
				foreach(GameObject obj in context_Dead)
				NGUITools.SetActive(obj, false);
				foreach(GameObject obj in context_Pause)
				NGUITools.SetActive(obj, true);
				foreach(GameObject obj in context_loading)
				NGUITools.SetActive(obj, false);
			}
			
			if(contextMenu == 4)
			{
				isPause = true;
				foreach(GameObject obj in context_Game)
				NGUITools.SetActive(obj, false);
				foreach(GameObject obj in context_loading)
				NGUITools.SetActive(obj, false);
			  foreach(GameObject obj in context_loto)
			     NGUITools.SetActive(obj, false);
				
			}
			
			if(contextMenu == 5)
			{
				isPause = true;
				foreach(GameObject obj in context_Game)
				NGUITools.SetActive(obj, false);
				foreach(GameObject obj in context_Dead)
				NGUITools.SetActive(obj, false);
				foreach(GameObject obj in context_Pause)
				NGUITools.SetActive(obj, false);
				foreach(GameObject obj in context_loading)
				NGUITools.SetActive(obj, true);
			}
			
			if(contextMenu == 6)
			{
				isPause = true;
				foreach(GameObject obj in context_Game)
				NGUITools.SetActive(obj, false);
				foreach(GameObject obj in context_loading)
				NGUITools.SetActive(obj, false);
			}

			// lotoReload runs before the lottery panels switch on, and its lotoActivate guard
			// makes the card reveal happen once even though this runs every frame.
			if(contextMenu == 7)
			{
			     lotoReload();
				isPause = true;
				foreach(GameObject obj in context_loto)
				NGUITools.SetActive(obj, true);
			}
		}
		
		/// <summary>
		/// Sent by GUIButtonsTouch: 1 for a touch on the up button holds the flight control, and no
		/// value releases it.
		/// </summary>
		void JetpackControl(int press)
		{
			controlPoleta = press == 1;
		}
		
		/// <summary>
		/// Flight only happens in play mode. With oxygen left, holding the control or the Android up
		/// button lifts the player at upper units per second, and otherwise the player falls at
		/// downer. With no oxygen, the player always falls and the jetpack stops emitting.
		/// </summary>
		private void FixedUpdate()
		{
			if(contextMenu == 0)
			{
				if( oxygen > 0)
			{
				if(controlPoleta || androidButtonUpPress)
				{
					if(!dead)
					{
                        // The exhaust particles live 0.9 seconds while lifting, against 0.3 while
                        // falling, which makes the trail longer during lift.
                        jetpack.startLifetime = 0.9f;
						transform.Translate(Vector3.up * Time.deltaTime *upper);	
					}
				}
				else
				{
					transform.Translate(Vector3.down * Time.deltaTime * downer);
                    jetpack.startLifetime = 0.3f;
				}
			}
			else
			{
				transform.Translate(Vector3.down * Time.deltaTime * downer);
				jetpack.startLifetime = 0;
			}
			}
			
		}






        /// <summary>
        /// Maps each SkillsCosmo level from 0 to 5 to a stat value, one region per stat. A level
        /// outside 0 to 5 matches no block, and the field keeps the value it already had. For
        /// example, SkillAgility 3 gives upper 8 and downer 6.
        /// </summary>
        public void Skills()
        {

            #region  oxPlus
            if (SkillsCosmo.SkillOilMagnate == 0)
            {
				oxygenPlus = 6;
			}
            if (SkillsCosmo.SkillOilMagnate == 1)
            {
				oxygenPlus = 7;
			}
            if (SkillsCosmo.SkillOilMagnate == 2)
            {
				oxygenPlus = 10;
			}
            if (SkillsCosmo.SkillOilMagnate == 3)
            {
				oxygenPlus = 12;
			}
            if (SkillsCosmo.SkillOilMagnate == 4)
            {
				oxygenPlus = 15;
			}
            if (SkillsCosmo.SkillOilMagnate == 5)
            {
				oxygenPlus = 18;
			}
			#endregion 

			#region maxOxy
            if (SkillsCosmo.SkillThrifty == 0)
            {
				maxOxygen = 20;
			}
            if (SkillsCosmo.SkillThrifty == 1)
            {
				maxOxygen = 24;
			}
            if (SkillsCosmo.SkillThrifty == 2)
            {
				maxOxygen = 28;
			}
            if (SkillsCosmo.SkillThrifty == 3)
            {
				maxOxygen = 32;
			}
            if (SkillsCosmo.SkillThrifty == 4)
            {
				maxOxygen = 36;
			}
            if (SkillsCosmo.SkillThrifty == 5)
            {
				maxOxygen = 40;
			}
			#endregion 

			#region maxHealth
            // maxHealth grows in uneven steps: 80, 100, 120, 140, 150 and 200.
            if (SkillsCosmo.SkillHealth == 0)
            {
				maxHealth = 80;
			}
            if (SkillsCosmo.SkillHealth == 1)
            {
				maxHealth = 100;
			}
            if (SkillsCosmo.SkillHealth == 2)
            {
				maxHealth = 120;
			}
            if (SkillsCosmo.SkillHealth == 3)
            {
				maxHealth = 140;
			}
            if (SkillsCosmo.SkillHealth == 4)
            {
				maxHealth = 150;
			}
            if (SkillsCosmo.SkillHealth == 5)
            {
				maxHealth = 200;
			}
			#endregion 

			#region Aptechka
            if (SkillsCosmo.SkillAmbulance == 0)
            {
				regenerateHealth = 15;
			}
            if (SkillsCosmo.SkillAmbulance == 1)
            {
				regenerateHealth = 30;
			}
            if (SkillsCosmo.SkillAmbulance == 2)
            {
				regenerateHealth = 50;
			}
            if (SkillsCosmo.SkillAmbulance == 3)
            {
				regenerateHealth = 70;
			}
            if (SkillsCosmo.SkillAmbulance == 4)
            {
				regenerateHealth = 90;
			}
            if (SkillsCosmo.SkillAmbulance == 5)
            {
				regenerateHealth = 100;
			}
			#endregion 
            #region Bronja
            if (SkillsCosmo.SkillLucky == 0)
            {
				pribavkaCbrone = 5;
			}
            if (SkillsCosmo.SkillLucky == 1)
            {
				pribavkaCbrone = 7;
			}
            if (SkillsCosmo.SkillLucky == 2)
            {
				pribavkaCbrone = 10;
			}
            if (SkillsCosmo.SkillLucky == 3)
            {
				pribavkaCbrone = 12;
			}
            if (SkillsCosmo.SkillLucky == 4)
            {
				pribavkaCbrone = 15;
			}
            if (SkillsCosmo.SkillLucky == 5)
            {
				pribavkaCbrone = 17;
			}
			#endregion 


            #region 
            if (SkillsCosmo.SkillAmmunition == 0)
            {
				patroniRegenerate = 30;
			}
            if (SkillsCosmo.SkillAmmunition == 1)
            {
				patroniRegenerate = 50;
			}
            if (SkillsCosmo.SkillAmmunition == 2)
            {
				patroniRegenerate = 70;
			}
            if (SkillsCosmo.SkillAmmunition == 3)
            {
				patroniRegenerate = 90;
			}
            if (SkillsCosmo.SkillAmmunition == 4)
            {
				patroniRegenerate = 110;
			}
            if (SkillsCosmo.SkillAmmunition == 5)
            {
				patroniRegenerate = 150;
			}

			#endregion


			#region
            // At every agility level, lift is 2 units per second faster than fall.
            if (SkillsCosmo.SkillAgility == 0)
            {
				upper = 6.5f;
				downer = 4.5f;
			}
            if (SkillsCosmo.SkillAgility == 1)
            {
				upper = 7.0f;
			    downer = 5.0f;
			}
            if (SkillsCosmo.SkillAgility == 2)
            {
				upper = 7.5f;
			    downer = 5.5f;
			}
            if (SkillsCosmo.SkillAgility == 3)
            {
				upper = 8f;
			    downer = 6f;
			}
            if (SkillsCosmo.SkillAgility == 4)
            {
				upper = 8.2f;
			    downer = 6.2f;
			}
            if (SkillsCosmo.SkillAgility == 5)
            {
				upper = 8.5f;
			    downer = 6.5f;
			}
			#endregion	

			#region 
            if (SkillsCosmo.SkillChance == 0)
            {
				pribavkaCmagnet = 5;
			}
            if (SkillsCosmo.SkillChance == 1)
            {
				pribavkaCmagnet = 7f;
			}
            if (SkillsCosmo.SkillChance == 2)
            {
				pribavkaCmagnet = 9f;
			}
            if (SkillsCosmo.SkillChance == 3)
            {
				pribavkaCmagnet = 11f;
			}
            if (SkillsCosmo.SkillChance == 4)
            {
				pribavkaCmagnet = 13f;
			}
            if (SkillsCosmo.SkillChance == 5)
            {
				pribavkaCmagnet = 15f;
			}
			#endregion 
			
	    }
		
		/// <summary>
		/// Update calls this on every frame. The thresholds are checked in rising order with no
		/// else, so the last block that matches wins. For example, experience 1300 passes 0, 500
		/// and 1200 and ends at level 3 with fix 1200 and need 3100. A saved boolLevel_n key lets
		/// each level give its skill point once across all runs. Past 789900 the level stays 29,
		/// with need 933300.
		/// </summary>
		private void PlayerLevels()
		{
			// Reading the saved count each call bases the increment on the stored value.
			pointsLevels = PlayerPrefs.GetInt("SkillPoints");
			// Negative experience matches no block and keeps the previous level values.
			if(currentPlayerExpirience >= 0)
			{
				currentPlayerLevel = 1;
				needPlayerExpirience = 500;
				fixPlayerExpirience = 0;
				// Every total of zero or more passes this block, so a new player gets one skill
				// point the first time this runs.
				if(!PlayerPrefs.HasKey("boolLevel_0"))
				{
					
					// Each level reached adds one point, also when several are crossed in one
					// frame.
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_0", 1);
				}

			}
			
			if(currentPlayerExpirience >= 500)
			{
				currentPlayerLevel = 2;
				needPlayerExpirience = 1200;
				fixPlayerExpirience = 500;
				if(!PlayerPrefs.HasKey("boolLevel_1"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_1", 1);
				}

			}
			
			if(currentPlayerExpirience >= 1200)
			{
				currentPlayerLevel = 3;
				needPlayerExpirience = 3100;
				fixPlayerExpirience = 1200;
				if(!PlayerPrefs.HasKey("boolLevel_2"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_2", 1);
				}

			}
			
			if(currentPlayerExpirience >= 3100)
			{
				currentPlayerLevel = 4;
				needPlayerExpirience = 5400;
				fixPlayerExpirience = 3100;
				if(!PlayerPrefs.HasKey("boolLevel_3"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_3", 1);
				}
				
			}
			
			if(currentPlayerExpirience >= 5400)
			{
				currentPlayerLevel = 5;
				needPlayerExpirience = 9100;
				fixPlayerExpirience = 5400;
				if(!PlayerPrefs.HasKey("boolLevel_4"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_4", 1);
				}

			}
			
			if(currentPlayerExpirience >= 9100)
			{
				currentPlayerLevel = 6;
				needPlayerExpirience = 13300;
				fixPlayerExpirience = 9100;
				if(!PlayerPrefs.HasKey("boolLevel_5"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_5", 1);
				}

			}
			
			if(currentPlayerExpirience >= 13300)
			{
				currentPlayerLevel = 7;
				needPlayerExpirience = 18100;
				fixPlayerExpirience = 13300;
				if(!PlayerPrefs.HasKey("boolLevel_6"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_6", 1);
				}
				
			}
			
			if(currentPlayerExpirience >= 18100)
			{
				currentPlayerLevel = 8;
				needPlayerExpirience = 22500;
				fixPlayerExpirience = 18100;
				if(!PlayerPrefs.HasKey("boolLevel_7"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_7", 1);
				}

			}
			
			if(currentPlayerExpirience >= 22500)
			{
				currentPlayerLevel = 9;
				needPlayerExpirience = 27700;
				fixPlayerExpirience = 22500;
				if(!PlayerPrefs.HasKey("boolLevel_8"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_8", 1);
				}

			}
			
			if(currentPlayerExpirience >= 27700)
			{
				currentPlayerLevel = 10;
				needPlayerExpirience = 33900;
				fixPlayerExpirience = 27700;
				if(!PlayerPrefs.HasKey("boolLevel_9"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_9", 1);
				}

			}
			
			if(currentPlayerExpirience >= 33900)
			{
				currentPlayerLevel = 11;
				needPlayerExpirience = 41200;
				fixPlayerExpirience = 33900;
				if(!PlayerPrefs.HasKey("boolLevel_10"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_10", 1);
				}

			}
			
			if(currentPlayerExpirience >= 41200)
			{
				currentPlayerLevel = 12;
				needPlayerExpirience = 49800;
				fixPlayerExpirience = 41200;
				if(!PlayerPrefs.HasKey("boolLevel_11"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_11", 1);
				}

			}
			
			
			if(currentPlayerExpirience >= 49800)
			{
				currentPlayerLevel = 13;
				needPlayerExpirience = 59900;
				fixPlayerExpirience = 49800;
				if(!PlayerPrefs.HasKey("boolLevel_12"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_12", 1);
				}
				
			}
			
			if(currentPlayerExpirience >= 59900)
			{
				currentPlayerLevel = 14;
				needPlayerExpirience = 71900;
				fixPlayerExpirience = 59900;
				if(!PlayerPrefs.HasKey("boolLevel_13"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_13", 1);
				}
				
			}
			
			if(currentPlayerExpirience >= 71900)
			{
				currentPlayerLevel = 15;
				needPlayerExpirience = 86000;
				fixPlayerExpirience = 71900;
				if(!PlayerPrefs.HasKey("boolLevel_14"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_14", 1);
				}
				
			}
			
			if(currentPlayerExpirience >= 86000)
			{
				currentPlayerLevel = 16;
				needPlayerExpirience = 102700;
				fixPlayerExpirience = 86000;
				if(!PlayerPrefs.HasKey("boolLevel_15"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_15", 1);
				}
				
			}
			
			if(currentPlayerExpirience >= 102700)
			{
				currentPlayerLevel = 17;
				needPlayerExpirience = 122400;
				fixPlayerExpirience = 102700;
				if(!PlayerPrefs.HasKey("boolLevel_16"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_16", 1);
				}
				
			}
			
			if(currentPlayerExpirience >= 122400)
			{
				currentPlayerLevel = 18;
				needPlayerExpirience = 145600;
				fixPlayerExpirience = 122400;
				if(!PlayerPrefs.HasKey("boolLevel_17"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_17", 1);
				}
				
			}
			
			if(currentPlayerExpirience >= 145600)
			{
				currentPlayerLevel = 19;
				needPlayerExpirience = 173000;
				fixPlayerExpirience = 145600;
				if(!PlayerPrefs.HasKey("boolLevel_18"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_18", 1);
				}
				
			}
			
			if(currentPlayerExpirience >= 173000)
			{
				currentPlayerLevel = 20;
				needPlayerExpirience = 205300;
				fixPlayerExpirience = 173000;
				if(!PlayerPrefs.HasKey("boolLevel_19"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_19", 1);
				}
				
			}
			
			if(currentPlayerExpirience >= 205300)
			{
				currentPlayerLevel = 21;
				needPlayerExpirience = 243400;
				fixPlayerExpirience = 205300;
				if(!PlayerPrefs.HasKey("boolLevel_20"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_20", 1);
				}
				
			}
			
			if(currentPlayerExpirience >= 243400)
			{
				currentPlayerLevel = 22;
				needPlayerExpirience = 288400;
				fixPlayerExpirience = 243400;
				if(!PlayerPrefs.HasKey("boolLevel_21"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_21", 1);
				}
				
			}
			
			if(currentPlayerExpirience >= 288400)
			{
				currentPlayerLevel = 23;
				needPlayerExpirience = 341500;
				fixPlayerExpirience = 288400;
				if(!PlayerPrefs.HasKey("boolLevel_22"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_22", 1);
				}
				
			}
			
			if(currentPlayerExpirience >= 341500)
			{
				currentPlayerLevel = 24;
				needPlayerExpirience = 404200;
				fixPlayerExpirience = 341500;
				if(!PlayerPrefs.HasKey("boolLevel_23"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_23", 1);
				}
				
			}
			
			if(currentPlayerExpirience >= 404200)
			{
				currentPlayerLevel = 25;
				needPlayerExpirience = 478100;
				fixPlayerExpirience = 404200;
				if(!PlayerPrefs.HasKey("boolLevel_24"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_24", 1);
				}
				
			}
			
			if(currentPlayerExpirience >= 478100)
			{
				currentPlayerLevel = 26;
				needPlayerExpirience = 565400;
				fixPlayerExpirience = 478100;
				if(!PlayerPrefs.HasKey("boolLevel_25"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_25", 1);
				}
				
			}
			
			if(currentPlayerExpirience >= 565400)
			{
				currentPlayerLevel = 27;
				needPlayerExpirience = 668400;
				fixPlayerExpirience = 565400;
				if(!PlayerPrefs.HasKey("boolLevel_26"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_26", 1);
				}
				
			}
			
			if(currentPlayerExpirience >= 668400)
			{
				currentPlayerLevel = 28;
				needPlayerExpirience = 789900;
				fixPlayerExpirience = 668400;
				if(!PlayerPrefs.HasKey("boolLevel_27"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_27", 1);
				}
				
			}
			
			if(currentPlayerExpirience >= 789900)
			{
				currentPlayerLevel = 29;
				needPlayerExpirience = 933300;
				fixPlayerExpirience = 789900;
				if(!PlayerPrefs.HasKey("boolLevel_28"))
				{
					PlayerPrefs.SetInt("SkillPoints",(++pointsLevels));
					PlayerPrefs.SetInt("boolLevel_28", 1);
				}
				
			}
		}
		
		/// <summary>
		/// Update starts this on every frame while bloodActive is true or health is 0 or less, so
		/// several copies can run at once. Each copy that finds bloodActive true waits 0.2 seconds
		/// and clears it. A copy that finds it false ends at once.
		/// </summary>
		IEnumerator bloodWait()
		{
			if(bloodActive)
			{
				yield return new WaitForSeconds(0.20f);
				bloodActive = false;
			}
		}
		
		/// <summary>
		/// Copies bloodActive onto the blood texture on every frame.
		/// </summary>
		private void bloodScreen()
		{
			if(bloodActive)
			{
				blood.enabled = true;
			}
			else
			{
				blood.enabled = false;
			}
		}

		public UILabel levelLabel;
		public UISlider expBarSlider;
		
		void Update()
		{
			levelLabel.text = "Level "+currentPlayerLevel;
			// Progress within the current level, from 0 to 1. For example, experience 800 at level
			// 2 (fix 500, need 1200) gives (800-500)/(1200-500), about 0.43. The float cast in
			// the divisor keeps it from being integer division.
			expBarSlider.sliderValue = (currentPlayerExpirience-fixPlayerExpirience)/((float)needPlayerExpirience-fixPlayerExpirience);
			
			// Saving on every frame outside play means the run's kill counts reach PlayerPrefs as
			// soon as a menu or the death screen opens.
			if(contextMenu != 0)
			{
				PlayerPrefs.SetInt("LEnemyK", liteEnemyKills);
				PlayerPrefs.SetInt("MEnemyK", MediumEnemyKills);
				PlayerPrefs.SetInt("HEnemyK", HardEnemyKills);
			}
			
				
			// Escape switches between play (0) and pause (3). It does not change state on the
			// lottery (7) or death (2) screens or while popUpMenu is set. Any other non-zero state
			// returns to play and releases a held flight control.
			if(Input.GetKeyUp(KeyCode.Escape))
			 	{
			 		if(!popUpMenu && contextMenu != 7 && contextMenu != 2)
			 		{
						if(contextMenu == 0)
						{
				 			contextMenu = 3;
						}
						else
						{
							contextMenu = 0;
							if(controlPoleta)
							{
								controlPoleta = false;
							}
						}
					}
					
		 			// These run on every Escape, even when the state did not change, so when a
		 			// popup is open the first press only closes it.
		 			foreach(GameObject obj in context_Naviki)
					NGUITools.SetActive(obj, false);
					
		 			foreach(GameObject obj in context_shop)
					NGUITools.SetActive(obj, false);
		 			popUpMenu = false;
		 			
			 	}
			 	
			 	
			 	
			 	Stars = PlayerPrefs.GetInt("Stars");
				bloodScreen();
				// Runs after the Escape handling, so a new state takes effect on the same frame.
				contextMenus();
				
				// The level is saved before the reload, which runs Start again.
				if(restartLevel == true)
				{
					PlayerPrefs.SetInt("currentPlayerLevel", currentPlayerLevel);
					RestartLevel();
				}
				

			 	
		 		
				
				labelHealth.text = ""+health;
				healthUI.sliderValue = health/maxHealth;
				
				labelOxy.text = ""+Mathf.RoundToInt(oxygen);
				oxyUI.sliderValue = oxygen/maxOxygen;
				
				labelPatroni.text = ""+patroni;
				// Multiplying by 1.0f makes this float division: 30 of maxPatroni 100 gives 0.3
				// instead of 0.
				patroniUI.sliderValue = 1.0f*patroni/maxPatroni;
				
				
				PlayerLevels();
				if(health <= 0)
				{
					// bloodWait does nothing unless bloodActive is also true.
					StartCoroutine("bloodWait");
					
				}
				
				if(bloodActive == true)
				{
					StartCoroutine("bloodWait");
				}
				
				
			
				if(dead == false)
				{
					
				// On Android, the fuel UI replaces the joysticks once oxygen has dropped below
				// zero. The drain below can take it just under zero.
				if(android)
				{
					if(oxygen <= 0)
					{
						foreach(GameObject obj in fuelUI)
						NGUITools.SetActive(obj, true);
						foreach(GameObject obj in JoysticsGUI)
						NGUITools.SetActive(obj, false);
					}
					if(oxygen >= 0)
					{
						foreach(GameObject obj in fuelUI)
						NGUITools.SetActive(obj, false);
						foreach(GameObject obj in JoysticsGUI)
						NGUITools.SetActive(obj, true);
					}
					
				}
				else foreach(GameObject obj in JoysticsGUI)
						NGUITools.SetActive(obj, false);
				}
				
				// The timer only ticks while it is zero or more, and once it drops below zero the
				// shield object stays hidden until the next pickup.
				if(bronyaTimer >= 0)
				{
					timBron();
				}
				else bronya.SetActive(false);
				
				if(magnetTimer >= 0)
				{
					timMagnet();
				}
				else 
				{
					magniteActive = 0;
					magnetGo.SetActive(false);	
				}
				
				// Distance and oxygen drain run only in play state 0, so pause and the menus
				// freeze both. The drain stops once oxygen is no longer positive.
				if(contextMenu == 0)
				{
					longMeter = longMeter + Time.deltaTime;
					if(oxygen > 0)
					{
						oxygen = oxygen - Time.deltaTime;
					}
				}				
		}
		
		/// <summary>
		/// Death plays out in two steps. beforeDead hides the mesh and emits gore right away. After
		/// one second Dead switches to the death menu and saves the score. dead is set before the
		/// wait, so flight input and the joystick UI stop at once, and a later contact while dead
		/// starts no second death.
		/// </summary>
		IEnumerator playerWaitDead()
		{
			if(dead) yield break;
			beforeDead();
			dead = true;
			yield return new WaitForSeconds(1.0f);
			Dead();
		}
		
		/// <summary>
		/// Emits 15 particles from each of the two systems and hides the cosmonaut mesh. It also
		/// sets dead, so calling it alone still marks the player dead.
		/// </summary>
		private void beforeDead()
		{
			particleBloodPlayer.Emit(15);
			particleKuskiPlayer.Emit(15);
			cosmonautMesh.SetActive(false);
			dead = true;
		}
		
		
		
		/// <summary>
		/// The best distance is saved only when it is beaten or equaled. The run's stars are added
		/// to the saved total here, so RestartLevel does not save them again from the death screen.
		/// </summary>
		private void Dead()
		{
			isPause = true;
			// Boundary, Monster and glavar contacts kill without touching health, so this sets the
			// HUD to empty.
			health = 0;
		  	// State 2 makes the next Update show the death panels, and it stops Escape from
		  	// changing state.
		  	contextMenu = 2;
			
			
			if(longMeter >= bestLongScore)
			{
				bestLongScore = longMeter;
				PlayerPrefs.SetFloat("bestLongScore", bestLongScore);
			}
			
			// Stars holds the saved total read on the latest frame, so the new total is that value
			// plus this run's stars.
			PlayerPrefs.SetInt("Stars", Stars+curStars);
			PlayerPrefs.SetInt("currentPlayerExpirience", currentPlayerExpirience);
		}
		
		/// <summary>
		/// Compares tags as strings, in order, and a single contact can run more than one branch.
		/// The health check comes after every damaging branch and before the pickups.
		/// </summary>
		private void OnTriggerEnter(Collider other)
		{
			// Hole n in an unbroken chain gives 10 times n stars. For example, three holes give
			// 10, 20 and 30, or 60 in all. After ten holes the count keeps rising, but no block
			// matches and no stars are added.
			if(other.gameObject.tag == "blackHole")
			{
				holeParticle.Emit(3);
				sound.PlayOneShot(blackHoleSound);
				cepochkaHoles = cepochkaHoles+1;
				if(cepochkaHoles == 1)
				{
					plusStars.text = ""+10;
					other.gameObject.SetActive(false);
					curStars = curStars+10;
				}
				if(cepochkaHoles == 2)
				{
					plusStars.text = ""+20;
					other.gameObject.SetActive(false);
					curStars = curStars+20;
				}
				if(cepochkaHoles == 3)
				{
					plusStars.text = ""+30;
					curStars = curStars+30;
				}
				if(cepochkaHoles == 4)
				{
					plusStars.text = ""+40;
					curStars = curStars+40;
				}
				if(cepochkaHoles == 5)
				{
					plusStars.text = ""+50;
					curStars = curStars+50;
				}
				if(cepochkaHoles == 6)
				{
					plusStars.text = ""+60;
					curStars = curStars+60;
				}
				if(cepochkaHoles == 7)
				{
					plusStars.text = ""+70;
					curStars = curStars+70;
				}
				if(cepochkaHoles == 8)
				{
					plusStars.text = ""+80;
					curStars = curStars+80;
				}
				if(cepochkaHoles == 9)
				{
					plusStars.text = ""+90;
					curStars = curStars+90;
				}
				if(cepochkaHoles == 10)
				{
					plusStars.text = ""+100;
					curStars = curStars+100;
				}
				// The star animations play and the hole object is hidden for every hole, whatever
				// the chain count.
				starsplus[0].Play();
				starsplus[1].Play();
				other.gameObject.SetActive(false);
				
				
			}
			if(other.gameObject.tag == "HoleMinus")
			{
				cepochkaHoles = 0;
			}
			if(other.gameObject.tag == "granica")
			{
				StartCoroutine("playerWaitDead");
			}
			
			// timMagnet first refills an expired timer, so the test below passes, and the pickup
			// then sets the timer to the full pribavkaCmagnet time.
			if(other.gameObject.tag == "magnet")
			{
				timMagnet();
				sound.PlayOneShot(MagnetSound);
				if(magnetTimer >= 0)
				{
					magniteActive = 1;
					magnetParticle.Emit(15);
					magnetGo.SetActive(true);
					magnetTimer = pribavkaCmagnet;
					other.gameObject.SetActive(false);
				}
			}
			
			if(other.gameObject.tag == "meteorit")
			{
				health = health - playerOtgrebaet;
				bloodActive = true;
				if(health < 0)
				{
					health = 0;
				}
				// SendMessage asks the hit object to run its own DeadMonster handler. With the
				// default options, Unity logs an error if no receiver exists.
				other.gameObject.SendMessage("DeadMonster");
			}
			
			if(other.gameObject.tag == "nlo")
			{
				health = health - playerOtgrebaet;
				bloodActive = true;
				if(health < 0)
				{
					health = 0;
				}
				other.gameObject.SendMessage("DeadMonster");
			}
			
			if(other.gameObject.tag == "molnia")
			{
				health = health - playerOtgrebaet;
				sound.PlayOneShot(molniaSound);
				// Uses the legacy particleSystem shortcut, so the lightning object needs its own
				// ParticleSystem.
				other.gameObject.particleSystem.Emit(10);
				particleMolnia.Emit(15);
				bloodActive = true;
				if(health < 0)
				{
					health = 0;
				}
			}		
			
			if(other.gameObject.tag == "Aptechka")
			{
				// Heals and then caps the result. For example, health 70 plus 50 with maxHealth
				// 100 ends at 100.
				health = health + regenerateHealth;
				sound.PlayOneShot(aptechkaSound);
				particleAptechka.Emit(15);
				if(health >= maxHealth)
				{
					health = maxHealth;
				}
				other.gameObject.SetActive(false);	
			}
			
			if(other.gameObject.tag == "ammo")
			{
				patroni = patroni+patroniRegenerate;
				sound.PlayOneShot(ammoSound);
				particleAmmo.Emit(15);
				if(patroni >= maxPatroni)
				{
					patroni = maxPatroni;
				}
				other.gameObject.SetActive(false);	
			}
			
			if(other.gameObject.tag == "enemyBullet")
			{
				health = health-playerOtgrebaet;
				other.gameObject.SetActive(false);
				bloodActive = true;
				if(health < 0)
				{
					health = 0;
				}
			}
			
			// Monster and glavar contacts kill at any health.
			if(other.gameObject.tag == "Monster")
			{
				StartCoroutine("playerWaitDead");
			}
			
			if(other.gameObject.tag == "glavar")
			{

				StartCoroutine("playerWaitDead");
			}
			
			// Runs after every trigger, not only damaging ones. A contact that leaves health at 0
			// starts the death coroutine, which does nothing once the cosmonaut is dead. The string
			// form of StartCoroutine lets it be found by name.
			if(health <= 0)
			{
				StartCoroutine("playerWaitDead");
			}
			
			if(other.gameObject.tag == "star")
			{
				sound.PlayOneShot(coinsSound);
				starsParticle.Emit(15);
				curStars = curStars+1;
				other.gameObject.SetActive(false);
			}
			
			// The collider is disabled before the object is hidden. The oxygen gain is then kept
			// between 0 and maxOxygen, so 18 plus 6 with a limit of 20 ends at 20.
			if(other.gameObject.tag == "oxy")
			{
				sound.PlayOneShot(fuelSound);
				o2particle.Emit(500);
				other.gameObject.collider.enabled = false;
				other.gameObject.SetActive(false);
				oxygen = oxygen +oxygenPlus;
				if(oxygen > maxOxygen)
				{
					oxygen = maxOxygen;
				}
				if(oxygen <= 0)
				{
					oxygen = 0;
				}
			}
			
			// Works like the magnet pickup: timBron refills an expired timer, and then the shield
			// is shown and given the full pribavkaCbrone time.
			if(other.gameObject.tag == "bronya")
			{
				timBron();
				sound.PlayOneShot(bronyaSound);
				if(bronyaTimer >= 0)
				{
					particleBronya.Emit(15);
					bronya.SetActive(true);
					bronyaTimer = pribavkaCbrone;
					other.gameObject.SetActive(false);
				}
			}
		}
		
		//Timers
		private void timMagnet()
		{
			if(magnetTimer <= 0)
			{
				magnetTimer = pribavkaCmagnet;
			}
			if(contextMenu == 0)
			{
				magnetTimer = magnetTimer - Time.deltaTime;
			}
			timeMagnet.text = ""+magnetTimer;
		}
		
		/// <summary>
		/// Same steps as timMagnet, for bronyaTimer and its label.
		/// </summary>
		private void timBron()
		{
			if(bronyaTimer <= 0)
			{
				bronyaTimer = pribavkaCbrone;
			}
			if(contextMenu == 0)
			{
				bronyaTimer = bronyaTimer - Time.deltaTime;
			}
			timeBronya.text = ""+bronyaTimer;
		}
	
		/// <summary>
		/// Writes the same star and experience values that Dead writes.
		/// </summary>
		private void SaveGame()
		{
			PlayerPrefs.SetInt("Stars", Stars+curStars);
			PlayerPrefs.SetInt("currentPlayerExpirience", currentPlayerExpirience);
		}
		
		/// <summary>
		/// contextMenus sets this false in state 0 and true in states 2 to 7. Other code reads it
		/// through the static.
		/// </summary>
		public static bool isPause;
		/// <summary>
		/// Saves stars and experience unless Dead already did, clears the run's values, then reloads
		/// the current scene. The scene reload runs Start again.
		/// </summary>
		private void RestartLevel()
		{
			if(contextMenu != 2)
				SaveGame();
			longMeter = 0;
			isPause = true;
			curStars = 0;
			Application.LoadLevel(Application.loadedLevel);
		}
		
		private void PauseGame()
		{
			isPause = false;
		}
		
		public Animation animLoto;
		/// <summary>
		/// lotoReload switches on entries 0 to 4, so this array needs at least five.
		/// </summary>
		public GameObject[] cardsLoto;
		public GameObject colliderLoto;
	
}
