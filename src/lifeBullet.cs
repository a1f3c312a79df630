/*
 * Keeps the health of one target, draws its health bar with the immediate-mode GUI while unpaused,
 * and handles bullet hits. Each bullet trigger removes 20 health and destroys the bullet, so a
 * target with 100 health falls on the fifth hit. Death hides the bar, disables the collider,
 * bursts both emitters, switches off child 2 and adds ExpForPlayer to the shared player
 * experience. monstrHeatlh, sent by a spawner on reuse, restores full health.
 */
using UnityEngine;

public class lifeBullet : MonoBehaviour {
	
	public float monsterMaxHealth;
	public float monsterCurHealth;

	public bool meteorit;
	public bool monster;
	
	public GameObject healthbar;	
	public bool show;
	
	public int ExpForPlayer;
	public bool deadMonster;
	
	public ParticleEmitter expParticle;
	public ParticleEmitter explodeParticle;
	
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
			 
				Vector3 extents     = healthbar.renderer.bounds.extents;
	 
				Vector3 worldBottom = Camera.main.WorldToScreenPoint(healthbar.transform.position + new Vector3(-extents.x, extents.y, 0));
				Vector3 worldTop    = Camera.main.WorldToScreenPoint(healthbar.transform.position + new Vector3( extents.x, extents.y, 0));
	 
				Rect  pos = new Rect();
				pos.x               = worldBottom.x - pixelOffset;
				// Screen space has y rising from the bottom while GUI space has y falling from the
				// top, so y is flipped here.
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
				// Fill width is the bar's screen span times the health fraction: a span of 80 px
				// at 30 of 100 health gives 24 px.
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
			Destroy(other.gameObject);
		}
		// Runs on any trigger, not only bullets; DeadMonster turns the collider off, so a second
		// trigger in the same step does not award experience again.
		if(monsterCurHealth <= 0 && gameObject.collider.enabled){
			DeadMonster();
			
		}
	}
	
	/// <summary>
	/// Only a dead target is restored, so a live one keeps its damage when this message arrives.
	/// </summary>
	void monstrHeatlh(){
		if(monsterCurHealth <= 0){
		monsterCurHealth = monsterMaxHealth;
			show             = true;
			
	}
	}
	
	void DeadMonster () {
		show = false;
		gameObject.collider.enabled = false;
		expParticle.Emit ();
		explodeParticle.Emit();
		transform.GetChild(2).gameObject.SetActive(false);
		PlayerPlanetControll.currentPlayerExpirience+=ExpForPlayer;
	}
}
