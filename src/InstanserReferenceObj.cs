/*
 * Spawns pickups from a pool of scene objects found by objTag: while
 * PlayerPlanetControll.contextMenu is 0, chastota counts down each physics step, and at zero the
 * next slot in the ring is reactivated at pivotPoint's x and z with a random height and a new
 * random delay, and its collider is enabled when fuel is set.
 */
using UnityEngine;

public class InstanserReferenceObj : MonoBehaviour {
	
	public GameObject[] obj;
	private int curObj = 0;
	private int maxObj;
	public int maxMinPost = 5;
	
	public Transform pivotPoint;
	public int curPivotPointPos;
	float curTime = 0;
	public int minPos = 0;
	public int maxPos = 0;
	
	public float chastotaMin = 0;
	public float chastota = 0;
	public float chastotaMax = 0;
	
	public string objTag = "";
	
	public bool aptechka = false;
	public bool fuel = false;
	
	// Use this for initialization
	void Start () {
		maxObj = obj.Length;
	}
	
	// Use this for initialization
	void Awake () {
		obj = GameObject.FindGameObjectsWithTag(objTag);
	}
	// Update is called once per frame
	void Update () {
		
	}
	
	
	void FixedUpdate () {
		if(Time.time > curTime && PlayerPlanetControll.contextMenu == 0) {
			chastota -= Time.deltaTime;
			setPref(1);
		}
	}
	
	void setPref (int cmd) {
		
		for (int a = 0; a < cmd; a++) {
			
				if (chastota <= 0) {
				
				// getPos on the next line replaces this with a random delay between chastotaMin
				// and chastotaMax.
				chastota = chastotaMax;
				getPos();
				if (curObj == maxObj-1) {
					curObj = 0;
				}else {
					curObj++;
				}
				
				obj[curObj].SetActive (true);
				
				obj[curObj].transform.rotation = transform.rotation;
				obj[curObj].transform.position = new Vector3(pivotPoint.position.x, curPivotPointPos, pivotPoint.position.z);
				
				
				
				if (fuel == true){
						obj[curObj].collider.enabled = true;
					}
				if (aptechka == true){
					}
				}
			
		}
		
	}
	
	
	void getPos () {
	
		curPivotPointPos =  Random.Range (minPos, maxPos);
		chastota = Random.Range (chastotaMin, chastotaMax);
	
	}
}
