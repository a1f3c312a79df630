/*
 * Tracks health for one target, draws its bar while unpaused and, on death, freezes gameplay by
 * setting the shared contextMenu to 7. That stops every script here that runs only when
 * contextMenu is 0. A bullet trigger removes 20 health and sends off to the bullet, which hides it
 * and disables its collider. Death also plays the explosion sound, emits particles, sends
 * ogonbFalse to child 4 and restartWay to this object, adds experience and counts a hard kill. It
 * then turns child 1 off, which lets InstanserGlavar reuse this slot.
 */
using UnityEngine;

public class lifeGlavar : MonoBehaviour {
	
	public float monsterMaxHealth;
	public float monsterCurHealth;

	public bool meteorit;
	public bool monster;
	
	public GameObject healthbar;	
	public bool show;
	
	public int ExpForPlayer;
	public bool deadMonster;
	
	public ParticleEmitter expParticle;
	public ParticleSystem explodeParticle;
	public AudioSource 		mainSource;
	public AudioClip 		explodeMeteorit;
	
	public Texture2D baseTexture;	
	public float waitTimeForVisible = 20f;
	public int pixelOffset     = 4;
	public int barHeight       = 5;
	public int barSpacing      = 4;
	public int borderSize      = 1;
	public Color color      = Color.red;
	public Color borderColor   = Color.white; 
	
	
	void Start () {
		// Child 4 must answer ogonbTrue, since SendMessage requires a receiver by default.
		transform.GetChild(4).SendMessage("ogonbTrue");
	}
	
	void Update () {
		
	}
	
	void OnGUI () { 
		if(PlayerPlanetControll.contextMenu == 0){
		if(show){
			 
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
			border.x            = pos.x - borderSize;
			border.y            = pos.y - borderSize;
			border.width        = worldTop.x - worldBottom.x + borderSize*2;
			border.height       = pos.height + borderSize*2;
			GUI.DrawTexture(border, baseTexture);
			GUI.DrawTexture(pos, baseTexture);
			GUI.color           = color;
			// A bar 120 px wide at 40 of 200 health fills 24 px.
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
		// DeadMonster turns the collider off, so a second trigger in the same step does not
		// run the death again.
		if(monsterCurHealth <= 0 && gameObject.collider.enabled){
			DeadMonster();
			
		}
	}
	
	void monstrHeatlh(){
		if(monsterCurHealth <= 0){
			monsterCurHealth = monsterMaxHealth;
			
	}
	}
	void MonsterNew(){
		// Unlike monstrHeatlh, this restores full health whatever the current value.
		// InstanserGlavar sends it when reusing the slot.
		monsterCurHealth = monsterMaxHealth;
	}
	
	void DeadMonster () {
		PlayerPlanetControll.contextMenu = 7;
		show = false;
		mainSource.PlayOneShot(explodeMeteorit);
		gameObject.collider.enabled = false;
		expParticle.Emit ();
		explodeParticle.Emit(40);
		transform.GetChild(4).SendMessage("ogonbFalse");
		gameObject.SendMessage("restartWay");
		PlayerPlanetControll.currentPlayerExpirience+=ExpForPlayer;
		PlayerPlanetControll.HardEnemyKills++;
		transform.GetChild(1).gameObject.SetActive(false);
	}
}
