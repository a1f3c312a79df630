using UnityEngine;

public class Destroyer : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Removes anything that enters this trigger, with no tag or layer check.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		Destroy(other.gameObject);
	}
}
