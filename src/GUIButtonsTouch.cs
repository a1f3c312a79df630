/*
 * Each frame, unless hide is set, tests every touch against the button texture and messages
 * weapons with vistrel or playerController with JetpackControl, per the flags set; touches inside
 * the button pass 1, others send the message with no argument and require a receiver.
 */
using UnityEngine;

public class GUIButtonsTouch : MonoBehaviour {
	
    public bool hide;
	public bool ButtonFire;
	public bool ButtonPlayerUp;
	
	public PlayerPlanetControll playerController;
	
	public weapon weapons;
	public GUITexture button;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(!hide){
			if(ButtonFire){
		    int count= Input.touchCount; 
		      for  (int i=0;i< count;i++)
		      {
		          Touch t=Input.GetTouch(i); 
		          if  ( button.HitTest(t.position))
		          {
		              weapons.SendMessage("vistrel",1);
		          }else{
					  weapons.SendMessage("vistrel",SendMessageOptions.RequireReceiver);
				  }
		      }
			}
			if(ButtonPlayerUp){
				int count2= Input.touchCount; 
		      for  (int i=0;i< count2;i++)
		      {
		          Touch t=Input.GetTouch(i); 
		          if  ( button.HitTest(t.position))
		          {
		              playerController.SendMessage("JetpackControl",1);
		          }else{
					  playerController.SendMessage("JetpackControl",SendMessageOptions.RequireReceiver);
				  }
		      }
			}
		}else{
			// Setting hide removes the whole object on its next frame instead of just skipping
			// input.
			Destroy(this.gameObject);
		}
	}
}
