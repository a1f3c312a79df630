/*
 * Reuses a pool of tagged scene objects as spawns: Awake fills the pool, Start stores its size,
 * and each physics step while PlayerPlanetControll.contextMenu is 0 counts chastota down and, at
 * zero, reactivates the next pool slot at pivotPoint's x and z with a random height.
 */
using UnityEngine;

public class InstanserMonster : MonoBehaviour {
	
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
	public bool monster = false;
	
	// Use this for initialization
	void Start () {
		// Awake runs before Start, so the pool is already filled when its length is read here.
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
				
				// This stays chastotaMax only when no spawn happens; a spawn calls getPos, which
				// draws a new delay between chastotaMin and chastotaMax.
				chastota = chastotaMax;
				
				// The next slot is only reused when its child 1 is inactive; otherwise the
				// countdown restarts at chastotaMax and nothing spawns.
				if (obj[(curObj + 1) % maxObj].transform.GetChild(1).gameObject.activeSelf == false){
				
					getPos();
					// Ring index: with 3 objects curObj goes 1, 2, 0, 1 and so on, so the first
					// spawn uses obj[1] and not obj[0].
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
				
				if (monster == true){
						obj[curObj].collider.enabled = true;
						obj[curObj].transform.GetChild(1).gameObject.SetActive (true);
						obj[curObj].transform.GetChild(4).SendMessage ("ogonbTrue");
					
						obj[curObj].SendMessage ("MonsterNew");
				}
				}
			
				}
			
		}
		
	}
	
	
	void getPos () {
	
		// Integer Random.Range excludes maxPos, so minPos 2 and maxPos 5 give heights 2, 3 or 4.
		curPivotPointPos =  Random.Range (minPos, maxPos);
		chastota = Random.Range (chastotaMin, chastotaMax);
	
	}

}
