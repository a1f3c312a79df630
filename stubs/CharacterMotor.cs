// Stand-in for the engine's character motor (standard assets): it holds the input it is given and
// moves nothing.
using UnityEngine;

public class CharacterMotor : MonoBehaviour
{
	public Vector3 inputMoveDirection;
	public bool inputJump;
}
