using UnityEngine;

/// <summary>
/// The player's gun. It fires every frame while the Android fire button is held, and once for each
/// vistrel message with 1; vistrel without a value does not fire. A shot needs play mode and ammo,
/// takes one cartridge and instantiates the bullet prefab at the weapon.
/// </summary>
public class weapon : MonoBehaviour {
	public static bool fireAndroid;
	public GameObject bullet;
	
	void Update () {
		if(fireAndroid){
			vistrel(1);
		}
	}
	
	void vistrel (int fire) {
		if(fire == 1 && PlayerPlanetControll.contextMenu == 0 && PlayerPlanetControll.patroni > 0){
			PlayerPlanetControll.patroni--;
			Instantiate(bullet, transform.position, transform.rotation);
		}
	}
}
