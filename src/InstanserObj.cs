/*
 * Cycles through every object tagged molniaDvig, placing the next one at a random height beside
 * the pivot every chastotaMax unpaused seconds and rotating it to match this spawner. It never
 * checks whether the slot is still in use.
 */
using UnityEngine;

public class InstanserObj : MonoBehaviour {
	public GameObject[] 	obj;
	int curObj;
	int maxObj;
	public Transform		pivotPoint;
	public int 				curPivotPointPos;
	float                   curTime;
	
	public int 				minPos;
	public int 				maxPos;
    public float            chastota;
    public float            chastotaMax;
    public int maxMinPost = 5;
        
	void Start () {
		maxObj = obj.Length;
	}
	
	void Awake () {
        obj = GameObject.FindGameObjectsWithTag("molniaDvig");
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
                getPos();
				// With maxObj 4, curObj steps 1, 2, 3, 0, so obj[0] is placed last in the first
				// round.
				if(curObj == (maxObj-1)){
					curObj = 0;
				}else{
					curObj+=1;
				}
					obj[curObj].SetActive(true);
					obj[curObj].transform.rotation = transform.rotation;
               		obj[curObj].transform.position = new Vector3(pivotPoint.position.x, curPivotPointPos, pivotPoint.position.z);
					// Placing the object shows its children again, the ones taken too, and turns
					// their colliders back on.
					for (int p = 0; p < obj[curObj].transform.GetChildCount(); p++) {
						obj[curObj].transform.GetChild (p).gameObject.SetActive (true);
						// Each child must have a collider, or this line fails for that child.
						obj[curObj].transform.GetChild (p).gameObject.collider.enabled = true;
					}
					chastota = chastotaMax;
            }
        }
	}
	
	void getPos(){
		curPivotPointPos = Random.Range(minPos,maxPos);
	}
}
