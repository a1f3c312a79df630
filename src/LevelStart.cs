using UnityEngine;

public class LevelStart : MonoBehaviour {
	
	public string levelName;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Private, so it runs only when called by name. levelName must name a scene in the build.
	/// </summary>
	void StartLevel(){
		Debug.Log(levelName);
		Application.LoadLevel(levelName);
	}
}
