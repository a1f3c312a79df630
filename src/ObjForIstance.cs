/*
 * Moves the object along its local x axis while unpaused. Once its 20 second timer from Start runs
 * out, leaving the camera view deactivates it, draws a new speed and reactivates its children.
 */
using UnityEngine;

public class ObjForIstance : MonoBehaviour {
	private Transform _transform;
	public float  timer;
	public GameObject obj;
	public bool molnia;
	public int    speed    = -9; 
	public int    minSpeed = -5; 
	public int    maxSpeed = -25; 
	
	void Awake(){
      obj = GameObject.FindGameObjectWithTag("magnetPlayer");
	}
	void Start ()
	{
		_transform = transform;
		timer = 20;
	}
	void Update(){
		
			if(timer >= 0 && PlayerPlanetControll.contextMenu == 0)
				timer -= Time.deltaTime;
		
	}
	void OnBecameInvisible()
	{
		if(timer < 0){
			gameObject.SetActive(false);
			speed    = Random.Range(minSpeed, maxSpeed);
			// Children switched off while on screen come back here, so the object is whole when
			// the spawner reuses it.
			for (int i = 0; i < transform.GetChildCount(); i++) {
				transform.GetChild(i).gameObject.SetActive (true);
			}
		}
	}
	
	void OnBecameVisible() {
	}
	
	void FixedUpdate ()
	{
		if(PlayerPlanetControll.contextMenu == 0)
			_transform.Translate(Vector3.right*speed*Time.deltaTime);
	}
}
