using UnityEngine;

/// <summary>
/// The saved skill levels, 0 to 5, each under the PlayerPrefs key of its own name; 0 when none is
/// saved. PlayerPlanetControll.Skills() turns them into stats at the level's start.
/// </summary>
public class SkillsCosmo {
	public static int SkillOilMagnate { get { return PlayerPrefs.GetInt("SkillOilMagnate"); } }
	public static int SkillThrifty { get { return PlayerPrefs.GetInt("SkillThrifty"); } }
	public static int SkillHealth { get { return PlayerPrefs.GetInt("SkillHealth"); } }
	public static int SkillAmbulance { get { return PlayerPrefs.GetInt("SkillAmbulance"); } }
	public static int SkillLucky { get { return PlayerPrefs.GetInt("SkillLucky"); } }
	public static int SkillAmmunition { get { return PlayerPrefs.GetInt("SkillAmmunition"); } }
	public static int SkillAgility { get { return PlayerPrefs.GetInt("SkillAgility"); } }
	public static int SkillChance { get { return PlayerPrefs.GetInt("SkillChance"); } }
}
