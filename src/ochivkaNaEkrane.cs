using UnityEngine;

/// <summary>
/// A cut-down copy of the star and distance readouts. Distance is rounded to whole meters.
/// </summary>
public class ochivkaNaEkrane : MonoBehaviour {

	public bool stars;
	public bool scores;
	public UILabel starss;
	public UILabel scoress;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(stars){
			starss.text = "" + PlayerPlanetControll.curStars;
		}
		
		if(scores){
			scoress.text = "" + Mathf.RoundToInt(PlayerPlanetControll.longMeter);
		}
	}
}
