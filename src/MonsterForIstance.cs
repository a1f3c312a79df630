using UnityEngine;

/// <summary>
/// Mover for monsters and bosses placed by InstanserMonster and InstanserGlavar. It moves by its
/// speed while the game is in play; restartWay, sent by lifeMonster and lifeGlavar on death, picks
/// the speed of the next run.
/// </summary>
public class MonsterForIstance : MonoBehaviour {
	
	private Transform _transform;
	public	int speed = -9;
	public int minSpeed = -5, maxSpeed = -25;
	
	void Start () {
		_transform = transform;
	}
	
	void restartWay () {
		speed = Random.Range(minSpeed, maxSpeed);
	}
	
	void FixedUpdate () {
		if (PlayerPlanetControll.contextMenu == 0){
			_transform.Translate(Vector3.right * speed * Time.deltaTime);
		}
	}
}
