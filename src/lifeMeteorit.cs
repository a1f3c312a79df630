/*
 * Tracks health for one pooled target, draws its health bar while contextMenu is 0, and reacts to
 * bullets by removing 20 health and sending off to the bullet. Death plays the explosion sound,
 * disables the collider, emits 15 particles from each system, turns child 2 off, adds experience
 * and counts a light kill. InstanserMeteorits later turns child 2 and the collider back on and
 * sends monstrHeatlh to refill health.
 */
using UnityEngine;

public class lifeMeteorit : MonoBehaviour {
	
	public float monsterMaxHealth;
	public float monsterCurHealth;

	public bool meteorit;
	public bool monster;
	
	public GameObject healthbar;	
	public bool show;
	
	public int ExpForPlayer;
	public bool deadMonster;
	
	public ParticleSystem expParticle;
	public ParticleSystem explodeParticle;
	public AudioSource 		mainSource;
	public AudioClip 		explodeMeteorit;
	public GameObject		_transform;
	
	public Texture2D baseTexture;	
	public float waitTimeForVisible = 20f;
	public int pixelOffset     = 4;
	public int barHeight       = 5;
	public int barSpacing      = 4;
	public int borderSize      = 1;
	public Color color      = Color.red;
	public Color borderColor   = Color.white; 
	
	
	void Start () {
		
	}
	
	void Update () {
		
	}
	
	void OnGUI () { 
		
		if(PlayerPlanetControll.contextMenu == 0){
		if(show){
			 
			// The bar spans the width of the healthbar renderer's bounds, measured along their top
			// edge and converted to screen pixels.
			Vector3 extents     = healthbar.renderer.bounds.extents;
 
			Vector3 worldBottom = Camera.main.WorldToScreenPoint(healthbar.transform.position + new Vector3(-extents.x, extents.y, 0));
			Vector3 worldTop    = Camera.main.WorldToScreenPoint(healthbar.transform.position + new Vector3( extents.x, extents.y, 0));
 
			Rect  pos = new Rect();
			pos.x               = worldBottom.x - pixelOffset;
			pos.y               = Screen.height - worldBottom.y - pixelOffset;
			pos.width           = 0;
			pos.height          = barHeight;
			GUI.color           = borderColor;
			Rect border = new Rect();
			// The border sits borderSize pixels outside the fill on every side, so its width and
			// height each grow by twice that.
			border.x            = pos.x - borderSize;
			border.y            = pos.y - borderSize;
			border.width        = worldTop.x - worldBottom.x + borderSize*2;
			border.height       = pos.height + borderSize*2;
			GUI.DrawTexture(border, baseTexture);
			GUI.DrawTexture(pos, baseTexture);
			GUI.color           = color;
			pos.width           = (worldTop.x - worldBottom.x)*monsterCurHealth/monsterMaxHealth;
			GUI.DrawTexture(pos, baseTexture);
			
			pos.y              += barHeight + barSpacing;
		}
		}
	}
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "bullet"){
			show = true;
			monsterCurHealth = monsterCurHealth - 20f;
			other.SendMessage("off");
		}
		// Runs on any trigger; DeadMonster turns the collider off, so a second trigger in the same
		// step does not repeat the sound, the particles and the experience reward.
		if(monsterCurHealth <= 0 && gameObject.collider.enabled){
			DeadMonster();
			
		}
	}
	
	void monstrHeatlh(){
		// Only a dead target is refilled; one reused while still damaged keeps its current health.
		if(monsterCurHealth <= 0){
		monsterCurHealth = monsterMaxHealth;
	}
	}
	
	void DeadMonster () {
		show = false;
		mainSource.PlayOneShot (explodeMeteorit);
		gameObject.collider.enabled = false;
		expParticle.Emit (15);
		explodeParticle.Emit (15);
		transform.GetChild(2).gameObject.SetActive(false);
		PlayerPlanetControll.currentPlayerExpirience+=ExpForPlayer;
		PlayerPlanetControll.liteEnemyKills ++;
	}
}
