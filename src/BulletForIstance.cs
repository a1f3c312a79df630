using UnityEngine;

public class BulletForIstance : MonoBehaviour {
	private Transform _transform;
	public float  timer;
	/// <summary>
	/// Speeds are negative, so Translate along Vector3.right moves the object leftward.
	/// Random.Range(int, int) excludes the upper bound and swaps nothing, so with these defaults it
	/// returns -24 to -5.
	/// </summary>
	public int    speed    = -9; 
	public int    minSpeed = -5; 
	public int    maxSpeed = -25; 
	
	void Start ()
	{
		_transform = transform;
		// Recycling is held off for 20 seconds of unpaused time.
		timer = 20;
	}
	void Update(){
		
			if(timer >= 0 && PlayerPlanetControll.contextMenu == 0)
				timer -= Time.deltaTime;
		
	}
	void OnBecameInvisible()
	{
		if(timer < 0){
			
			speed    = Random.Range(minSpeed, maxSpeed);
		}
	}
	
	void OnBecameVisible() {
		
		gameObject.renderer.enabled = true;
	}
	
	/// <summary>
	/// Called by SendMessage from the health scripts on a hit. It hides the renderer, turns the
	/// collider off so the spent bullet hits nothing more, and bursts 15 particles from child 0,
	/// leaving the object active.
	/// </summary>
	void off () {
		transform.GetChild(0).particleSystem.Emit(15);
		gameObject.renderer.enabled = false;
		gameObject.collider.enabled = false;
	}
	
	void FixedUpdate ()
	{
		// Uses Time.deltaTime inside FixedUpdate, where Unity returns the fixed step.
		if(PlayerPlanetControll.contextMenu == 0)
			_transform.Translate(Vector3.right*speed*Time.deltaTime);
	}
}
