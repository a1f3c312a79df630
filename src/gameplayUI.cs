/*
 * One NGUI widget script whose role is picked by the boolean flags set on each instance. Update
 * mirrors static game state from PlayerPlanetControll into labels and a slider, and shows goTrue
 * or goFalse objects from a stored PlayerPrefs int. OnPress holds static input flags on
 * PlayerPlanetControll and weapon while the widget is held down, and OnClick switches menus, loads
 * scenes or flips the stored int. Every flag is tested on its own, so an instance with several
 * flags runs each matching block in order.
 */
using UnityEngine;

public class gameplayUI : MonoBehaviour {
	public bool pause;
	public bool pause2;
	public bool home;
	public bool restart;
	public bool shop;
	public bool levelPoints;
	public bool quest;
	public bool help;
	public bool scores;
	public bool BestScores;
	public bool level;
	public bool expBars;
	
	public UILabel levelLabel;
	public UISlider expBarSlider;
	
	public bool load;
	
	public bool stars;
	public bool starsAll;
	public bool back;
	public bool backToPause;
	public int backContext;
	
	public UILabel starss;
	public bool togleSound;
	public bool togleMusic;
	
	public bool musicSource;
	public AudioSource music;
	
	public int valueButton;
	public GameObject[] goTrue;
	public GameObject[] goFalse;
	public string valriableSave;
	
	public UILabel scoress;
	
	public bool OilMagnate;
	public bool Thrifty;
	public bool Health;
	public bool Ambulance;
	public bool Lucky;
	public bool Ammunition;
	public bool Agility;
	public bool Chance;
	
	
	public bool FireButtonAndroid;
	public bool UpButtonAndroid;
	public GameObject UpPlayer;

	
	void Update () {
		if(level){
			levelLabel.text = "LV " + PlayerPlanetControll.currentPlayerLevel;
		}
		if(expBars){
			// The float cast keeps the ratio fractional. With fix 100, need 200 and current 150
			// the bar reads (150-100)/(200-100) = 0.5.
			expBarSlider.sliderValue = (PlayerPlanetControll.currentPlayerExpirience-PlayerPlanetControll.fixPlayerExpirience)/((float)PlayerPlanetControll.needPlayerExpirience - PlayerPlanetControll.fixPlayerExpirience);
		}
		
		if(musicSource){
			// A missing music key reads as 0, so music stays muted until the key is set to a
			// nonzero value.
			if(PlayerPrefs.GetInt("music") == 0){
				music.mute = true;
			}else{
				music.mute = false;
			}
		}
		
		if(scores){
			scoress.text = "" + Mathf.RoundToInt(PlayerPlanetControll.longMeter);
		}
		// Both score flags write the same label; with both set, the best score wins because it is
		// written last, and stars and starsAll below behave the same way.
		if(BestScores){
			scoress.text = "" + Mathf.RoundToInt(PlayerPlanetControll.bestLongScore);
		}
		
		if(stars){
			starss.text = "" + PlayerPlanetControll.curStars;
		}
		
		if(starsAll){
			starss.text = "" + PlayerPlanetControll.Stars;
		}
		
		// valueButton is reread every frame so OnClick flips the value currently shown; 0 or a
		// missing key shows goFalse and hides goTrue, any other value does the reverse.
		if(togleSound){
			valueButton = PlayerPrefs.GetInt(valriableSave);
			if(valueButton == 0){
				foreach(GameObject go in goTrue){
					NGUITools.SetActive( go, false );
				}
				foreach(GameObject go1 in goFalse){
					NGUITools.SetActive( go1, true );
				}
			}else {
				foreach(GameObject go in goTrue){
					NGUITools.SetActive( go, true );
				}
				foreach(GameObject go1 in goFalse){
					NGUITools.SetActive( go1, false );
				}
			}
		}
		// Same as the sound toggle, only selected by a separate flag; both use the key named in
		// valriableSave.
		if(togleMusic){
			valueButton = PlayerPrefs.GetInt(valriableSave);
			if(valueButton == 0){
				foreach(GameObject go in goTrue){
					NGUITools.SetActive( go, false );
				}
				foreach(GameObject go1 in goFalse){
					NGUITools.SetActive( go1, true );
				}
			}else {
				foreach(GameObject go in goTrue){
					NGUITools.SetActive( go, true );
				}
				foreach(GameObject go1 in goFalse){
					NGUITools.SetActive( go1, false );
				}
			}
		}
	}
	
	void OnPress (bool isDown){
		// The static flags are set on press and cleared on release, so they read true only while
		// the widget is held down.
		if ( isDown )
		{
			if(UpButtonAndroid){
				PlayerPlanetControll.androidButtonUpPress = true;
			}
			
			if(FireButtonAndroid){
				weapon.fireAndroid = true;
			}
		}
		else
		{
			if(UpButtonAndroid){
				PlayerPlanetControll.androidButtonUpPress = false;
			}
			
			if(FireButtonAndroid){
				weapon.fireAndroid = false;
			}
		}
	}
	
	void OnClick () {
		// Each perk flag opens its panel the same way: goTrue objects shown, goFalse objects
		// hidden.
		if(OilMagnate){
			foreach(GameObject go in goTrue){
				NGUITools.SetActive( go, true );
			}
			foreach(GameObject go1 in goFalse){
				NGUITools.SetActive( go1, false );
			}
		}
		if(Thrifty){
			foreach(GameObject go in goTrue){
				NGUITools.SetActive( go, true );
			}
			foreach(GameObject go1 in goFalse){
				NGUITools.SetActive( go1, false );
			}
		}
		if(Health){
			foreach(GameObject go in goTrue){
				NGUITools.SetActive( go, true );
			}
			foreach(GameObject go1 in goFalse){
				NGUITools.SetActive( go1, false );
			}
		}
		if(Ambulance){
			foreach(GameObject go in goTrue){
				NGUITools.SetActive( go, true );
			}
			foreach(GameObject go1 in goFalse){
				NGUITools.SetActive( go1, false );
			}
		}
		if(Lucky){
			foreach(GameObject go in goTrue){
				NGUITools.SetActive( go, true );
			}
			foreach(GameObject go1 in goFalse){
				NGUITools.SetActive( go1, false );
			}
		}
		if(Ammunition){
			foreach(GameObject go in goTrue){
				NGUITools.SetActive( go, true );
			}
			foreach(GameObject go1 in goFalse){
				NGUITools.SetActive( go1, false );
			}
		}
		if(Agility){
			foreach(GameObject go in goTrue){
				NGUITools.SetActive( go, true );
			}
			foreach(GameObject go1 in goFalse){
				NGUITools.SetActive( go1, false );
			}
		}
		if(Chance){
			foreach(GameObject go in goTrue){
				NGUITools.SetActive( go, true );
			}
			foreach(GameObject go1 in goFalse){
				NGUITools.SetActive( go1, false );
			}
		}
		
		if(backToPause){
			foreach(GameObject go1 in goFalse){
				NGUITools.SetActive( go1, false );
			}
		}
		
		if(pause){
			PlayerPlanetControll.contextMenu = 3;
		}
		if(pause2){
			PlayerPlanetControll.contextMenu = 0;
		}
		if(home){
			PlayerPlanetControll.contextMenu = 5;
			// Time scale carries over between scenes, so it is reset to 1 before the main menu
			// loads.
			Time.timeScale = 1;
			Application.LoadLevel("mainMenuNGUI");
		}
		if(restart){
			// restartLevel is static, so it survives the reload of the current scene that follows.
			PlayerPlanetControll.restartLevel = true;
			Application.LoadLevel(Application.loadedLevelName);
		}
		if(togleSound){
			// Writes the opposite of the value read in the last Update; the shown objects catch up
			// on the next frame.
			if(valueButton == 0){
				PlayerPrefs.SetInt(valriableSave, 1);
			}else{
				PlayerPrefs.SetInt(valriableSave, 0);
			}
		}
		if(togleMusic){
			if(valueButton == 0){
				PlayerPrefs.SetInt(valriableSave, 1);
			}else{
				PlayerPrefs.SetInt(valriableSave, 0);
			}
		}
		if(shop){
			foreach(GameObject go in goTrue){
				NGUITools.SetActive( go, true );
			}
		}
		if(levelPoints){
			foreach(GameObject go in goTrue){
				NGUITools.SetActive( go, true );
			}
		}
		
		// back undoes an opened panel the other way round: goTrue hidden, goFalse shown.
		if(back){
			foreach(GameObject go in goTrue){
				NGUITools.SetActive( go, false );
			}
			foreach(GameObject go1 in goFalse){
				NGUITools.SetActive( go1, true );
			}
		}
	}
}
