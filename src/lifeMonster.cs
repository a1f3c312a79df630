/*
 * Tracks health for one pooled target, draws its health bar while unpaused, and handles bullet
 * hits by removing 20 health and sending off to the bullet. Start and death send ogonbTrue and
 * ogonbFalse to child 4. Death plays the explosion sound, disables the collider, emits particles,
 * sends restartWay to this object, adds experience, counts a medium kill and turns child 1 off.
 * InstanserGlavar with its monster flag reuses the slot only then, re-enabling child 1 and the
 * collider and sending MonsterNew.
 */
using UnityEngine;

public class lifeMonster : MonoBehaviour {
	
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
			// GUI y falls from the top while screen y rises from the bottom, so the bottom point
			// is flipped before the offset is applied.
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
			pos.width           = (worldTop.x - worldBottom.x)*monsterCurHealth/monsterMaxHealth;
			GUI.DrawTexture(pos, baseTexture);
			
			pos.y              += barHeight + barSpacing;
		}
		}
	}
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "bullet"){
			show = true;
			// With 60 max health, three hits bring it to 0, and the check below then runs
			// DeadMonster.
			monsterCurHealth = monsterCurHealth - 20f;
			other.SendMessage("off");
		}
		// The collider is disabled on death, which stops further triggers from this object, also
		// a second one in the same step.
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
		// Refills health unconditionally, unlike monstrHeatlh, which acts only at zero or below.
		monsterCurHealth = monsterMaxHealth;
	}
	
	void DeadMonster () {
		show = false;
		mainSource.PlayOneShot (explodeMeteorit);
		gameObject.collider.enabled = false;
		expParticle.Emit ();
		explodeParticle.Emit(40);
		transform.GetChild(4).SendMessage("ogonbFalse");
		gameObject.SendMessage("restartWay");
		PlayerPlanetControll.currentPlayerExpirience+=ExpForPlayer;
		PlayerPlanetControll.MediumEnemyKills++;
		transform.GetChild(1).gameObject.SetActive(false);
	}
}
