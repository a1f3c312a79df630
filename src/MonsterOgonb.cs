using UnityEngine;

/// <summary>
/// The monster's fire, on its child 4: ogonbTrue starts the particle system there and ogonbFalse
/// stops it.
/// </summary>
public class MonsterOgonb : MonoBehaviour {
	
	void ogonbTrue () {
		particleSystem.Play();
	}
	
	void ogonbFalse () {
		particleSystem.Stop();
	}
}
