using UnityEngine;

public class GUITextureButton : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Tints blue on hover and back to white on exit. renderer.material gives this object its own
	/// material copy.
	/// </summary>
	void OnMouseEnter() {
        gameObject.renderer.material.color = Color.blue;
    }

    void OnMouseExit(){
        gameObject.renderer.material.color = Color.white;
    }
}
