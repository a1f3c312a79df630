/*
 * Spawns pooled objects at a random height beside a pivot, cycling through the objects tagged
 * objTag. FindGameObjectsWithTag in Awake finds only active objects, and Start, which runs after
 * Awake, caches their count. Each unpaused fixed step counts chastota down. At zero the next slot
 * is reused only if its child 1 is inactive, and the fuel and monster flags decide what is
 * switched back on.
 */
using UnityEngine;

/// <summary>
/// Spawner that reuses an object only when child 1 of the slot it reuses is inactive, meaning it is
/// dead or collected.
/// </summary>
public class InstanserGlavar : MonoBehaviour {
	public GameObject[] 	obj;
	int curObj;
	int maxObj;
	public Transform		pivotPoint;
	public int 				curPivotPointPos;
	float                   curTime;
	
	public int 				minPos;
	public int 				maxPos;
    public float            chastotaMin;
    public float            chastota;
    public float            chastotaMax;
	public string objTag;
	public bool aptechka;
	public bool fuel;
	public bool monster;
    public int maxMinPost = 5;
	
	void Start () {
		maxObj = obj.Length;
	}
	
	void Awake () {
		obj = GameObject.FindGameObjectsWithTag(objTag);
	}
	
	void Update () {
		
	}
	
	void FixedUpdate () {
		if(Time.time > curTime && PlayerPlanetControll.contextMenu == 0){
			chastota -= Time.deltaTime;
			setPref(1);
		}
	}
	
	void setPref(int cmd){
		for (int i = 0; i < cmd; i++) {
            if (chastota <= 0) {
				// If the next slot is busy, the next try comes after the full chastotaMax rather
				// than a random interval.
				chastota = chastotaMax;
				
				
				// Checks the slot after curObj, the one that is advanced to and spawned.
				if(!obj[(curObj + 1) % maxObj].transform.GetChild(1).gameObject.activeSelf){
                getPos();
				if(curObj == (maxObj-1)){
					curObj = 0;
				}else{
					curObj+=1;
				}
                obj[curObj].SetActive(true);
				obj[curObj].transform.rotation = transform.rotation;
                obj[curObj].transform.position = new Vector3(pivotPoint.position.x, curPivotPointPos, pivotPoint.position.z);
					if(fuel){
						obj[curObj].collider.enabled = true;
					}
					if(monster){
						obj[curObj].collider.enabled = true;
						// lifeGlavar and lifeMonster turn child 1 off on death. Turning it on here
						// marks the slot as taken, and MonsterNew refills health.
						obj[curObj].transform.GetChild(1).gameObject.SetActive(true);
						obj[curObj].transform.GetChild(4).SendMessage("ogonbTrue");
						obj[curObj].SendMessage("MonsterNew");
					}
               }
            }
        }
	}
	
	void getPos(){
		// Integer Random.Range excludes maxPos, so minPos -2 and maxPos 3 give heights -2 to 2.
		curPivotPointPos = Random.Range(minPos,maxPos);	
        chastota = Random.Range(chastotaMin,chastotaMax);
	}
}
