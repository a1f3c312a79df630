/*
 * Spawns meteors from every object tagged meteorit: chastota counts down each physics step, and at
 * zero the next slot in the ring is reactivated at pivotPoint with a random height, reset through
 * monstrHeatlh, given back its child 2 and collider, and the countdown restarts at chastotaMax.
 */
using UnityEngine;

public class instanserPrefabs : MonoBehaviour {
	
	public GameObject[] obj;
	private int curObj = 0;
	private int maxObj;
	public int maxMinPost = 5;
	
	public Transform pivotPoint;
	public int curPivotPointPos;
	float curTime = 0;
	public int minPos = 0;
	public int maxPos = 0;
	
	public float chastota = 0;
	public float chastotaMax = 0;
	
	// Use this for initialization
	void Start () {
		maxObj = obj.Length;
	}
	
	// Use this for initialization
	void Awake () {
		obj = GameObject.FindGameObjectsWithTag("meteorit");
	}
	// Update is called once per frame
	void Update () {
		
	}
	
	
	void FixedUpdate () {
		if(Time.time > curTime) {
			// Inside FixedUpdate, Time.deltaTime gives the fixed step length, so chastota drops by
			// elapsed seconds.
			chastota -= Time.deltaTime;
		setPref(1);
	}
	}
	
	void setPref (int cmd) {
		
		for (int a = 0; a < cmd; a++) {
			
				if (chastota <= 0) {
				
				
				getPos();
				if (curObj == maxObj-1) {
					curObj = 0;
				}else {
					curObj++;
				}
				
				obj[curObj].SetActive (true);
				
				obj[curObj].transform.rotation = transform.rotation;
				obj[curObj].transform.position = new Vector3(pivotPoint.position.x, curPivotPointPos, pivotPoint.position.z);
				
				
						obj[curObj].SendMessage ("monstrHeatlh");
						obj[curObj].transform.GetChild (2).gameObject.SetActive (true);
						obj[curObj].collider.enabled = true;
				chastota = chastotaMax;
				}
			
		}
		
	}
	
	
	void getPos () {
	
		curPivotPointPos =  Random.Range (minPos, maxPos);
	
	}
}
