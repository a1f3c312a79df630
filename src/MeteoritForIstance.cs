/*
 * Moves the object along its local x axis at speed on each unpaused fixed step. Once 20 unpaused
 * seconds have passed since Start, leaving the camera view deactivates it and draws a new speed.
 */
using UnityEngine;

public class MeteoritForIstance : MonoBehaviour {
	private Transform _transform;
	public float  timer;
	public int    speed    = -9; 
	public int    minSpeed = -5; 
	public int    maxSpeed = -25; 
	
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
