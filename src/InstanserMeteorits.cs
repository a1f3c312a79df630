/*
 * Spawns pooled objects tagged with the string in text every chastotaMax unpaused seconds, each at
 * a random height beside the pivot. A reused object gets its health restored through monstrHeatlh,
 * which lifeMeteorit and lifeBullet answer. Its child 2 and collider are turned back on, undoing
 * what their DeadMonster turned off.
 */
using UnityEngine;

public class InstanserMeteorits : MonoBehaviour {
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
    public string           text;
    public int maxMinPost = 5;
	
	void Start () {
		maxObj = obj.Length;
	}
	
	void Awake () {
        obj = GameObject.FindGameObjectsWithTag(text);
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
				if(curObj == (maxObj-1)){
					curObj = 0;
				}else{
					curObj+=1;
				}
                obj[curObj].SetActive(true);
				obj[curObj].transform.rotation = transform.rotation;
                obj[curObj].transform.position = new Vector3(pivotPoint.position.x, curPivotPointPos, pivotPoint.position.z);
				obj[curObj].SendMessage("monstrHeatlh");
				obj[curObj].transform.GetChild(2).gameObject.SetActive(true);
                obj[curObj].collider.enabled = true;
                // The interval resets only after placing, and any overshoot below zero is dropped,
                // so intervals are never shorter than chastotaMax.
                chastota = chastotaMax;
               
            }
        }
	}
	
	void getPos(){
		curPivotPointPos = Random.Range(minPos,maxPos);	
	}
}
