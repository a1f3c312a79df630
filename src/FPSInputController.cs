using UnityEngine;

[AddComponentMenu("Character/FPS Input Controller")]
[RequireComponent(typeof(CharacterMotor))]
public class FPSInputController : MonoBehaviour
{
	private CharacterMotor motor;
	
	// Use this for initialization
	void Awake () {
		motor = GetComponent<CharacterMotor>();
	}
	
	// Update is called once per frame
	void Update () {
		// Input is applied only on the frame the button goes down, and the motor fields keep their
		// last values between clicks.
		if(Input.GetMouseButtonDown(0)){
			// The forward push scales with frame time. At 60 fps this is 25 * 0.0167 ≈ 0.42.
			Vector3 directionVector = new Vector3(Input.GetAxis("Horizontal") , 0, Time.deltaTime * 25.0f);
			
			// With no horizontal input, length 0.42 becomes 0.42² ≈ 0.18 after squaring.
			if (directionVector != Vector3.zero) {
				// Get the length of the directon vector and then normalize it
				// Dividing by the length is cheaper than normalizing when we already have the length anyway
				float directionLength = directionVector.magnitude;
				directionVector = directionVector / directionLength;
				
				// Make sure the length is no bigger than 1
				directionLength = Mathf.Min(1, directionLength);
				
				// Make the input vector more sensitive towards the extremes and less sensitive in the middle
				// This makes it easier to control slow speeds when using analog sticks
				directionLength = directionLength * directionLength;
				
				// Multiply the normalized direction vector by the modified length
				directionVector = directionVector * directionLength;
			}
		
			// Apply the direction to the CharacterMotor
			motor.inputMoveDirection = transform.rotation * directionVector;
			motor.inputJump = Input.GetButton("Jump");		
		}	
	}
}
