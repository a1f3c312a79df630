/*
 * Moves a spawned object along its local x axis each physics step, or toward the object tagged
 * magnetPlayer while PlayerPlanetControll.magniteActive is 1, and deactivates it once it leaves
 * the view.
 */
using UnityEngine;

public class ReferenceObjForIstance : MonoBehaviour {
	
	private Transform _transform;
	public float timer;
	
	public	int speed = -9;
	public int minSpeed = -5, maxSpeed = -25;
	
	public GameObject obj;
	
	private void Awake () {
	
		obj = GameObject.FindGameObjectWithTag("magnetPlayer");
		
	}
	
	// Use this for initialization
	void Start () {
		_transform = transform;
		timer = 0;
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
		
		if (PlayerPlanetControll.contextMenu == 0){
		if (PlayerPlanetControll.magniteActive == 1){
			// speed is negative, so -speed is a positive step length; the -0.1 x shift adds a
			// fixed leftward drift on each step toward the magnet object.
			_transform.position = Vector3.MoveTowards (_transform.position + new Vector3(-0.1f,0,0), obj.transform.position, -speed * Time.deltaTime);
		}else {
			_transform.Translate(Vector3.right * speed * Time.deltaTime);
		}}
		
	}
}
