/*
 * Moves an object along its local x axis at speed each physics step; once its 20-second timer has
 * run out, leaving the view deactivates it and draws a new speed.
 */
using UnityEngine;

public class objForIstance : MonoBehaviour {
	
	private Transform _transform;
	public float timer;
	public	int speed = -9;
	public int minSpeed = -5, maxSpeed = -25;
	
	// Use this for initialization
	void Start () {
		_transform = transform;
		timer = 20;
	}
	
	// Update is called once per frame
	void Update () {
		if (timer >= 0){
			timer -= Time.deltaTime;
		}
	}
	
	void OnBecameInvisible() {
		
		if (timer < 0) {
			gameObject.SetActive (false);
			speed = Random.Range(minSpeed, maxSpeed);
		} 
		
	}
	
	void OnBecameVisible() {
		
	}
	
	void FixedUpdate () {
		_transform.Translate(Vector3.right * speed * Time.deltaTime);
		
	}
}
