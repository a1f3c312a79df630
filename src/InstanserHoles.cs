/*
 * Places pooled objects found by the tag in objTag one after another at a random height beside the
 * pivot, on a random interval. It reuses the next slot in the ring whether or not that slot is
 * still in use, and re-enables its collider.
 */
using UnityEngine;

public class InstanserHoles : MonoBehaviour {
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
	public GameObject hole;
    public int maxMinPost = 5;
	
	void Start () {
		maxObj = obj.Length;
	}
	
	void Awake () {
		obj = GameObject.FindGameObjectsWithTag(objTag);
	}
	
	void Update(){
		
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
                chastota = chastotaMax;
                getPos();
				// Ring index: with three objects curObj goes 0, 1, 2, 0, so the first spawn uses
				// obj[1].
				if(curObj == (maxObj-1)){
					curObj = 0;
				}else{
					curObj+=1;
				}
                obj[curObj].SetActive(true);
				obj[curObj].transform.rotation = transform.rotation;
                obj[curObj].transform.position = new Vector3(pivotPoint.position.x, curPivotPointPos, pivotPoint.position.z);
				obj[curObj].collider.enabled = true;
               
            }
        }
	}
	
	void getPos(){
		curPivotPointPos = Random.Range(minPos,maxPos);	
        chastota = Random.Range(chastotaMin,chastotaMax);
	}
}
