/*
 * Holds the steps every test builds on. Menu resets the engine and the static fields that outlive
 * a test, starts the scenes and runs a frame, and Level goes on to test_Cosmo. Buttons are worked
 * by sending them OnClick or OnPress, and the assembly attribute runs tests one at a time because
 * they all share static state.
 */
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the host: loads the example's scenes on a fresh save and runs frames, clicks and contacts.</summary>
static class Play
{
	public const float Step = 1f / 60f;

	public static void Menu()
	{
		Engine.Reset();
		PlayerPlanetControll.lotoActivate = 0;
		PlayerPlanetControll.androidButtonUpPress = false;
		PlayerPlanetControll.popUpMenu = false;
		weapon.fireAndroid = false;
		Scenes.Start();
		Engine.Frame();
	}

	/// <summary>The level after its first frame.</summary>
	public static PlayerPlanetControll Level()
	{
		Menu();
		Engine.LoadLevel("test_Cosmo");
		Engine.Frame();
		return Scenes.Get<PlayerPlanetControll>("Cosmonaut");
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++) Engine.Frame();
	}

	public static void Click(string button)
	{
		Scenes.Get(button).SendMessage("OnClick");
	}

	public static void Press(string button, bool down)
	{
		Scenes.Get(button).SendMessage("OnPress", down);
	}

	public static void Touch(Component player, string other)
	{
		Scenes.Contact(player.gameObject, Scenes.Get(other));
	}

	public static void Escape()
	{
		Input.keysUp.Add(KeyCode.Escape);
		Engine.Frame();
	}

	public static bool Shown(string name)
	{
		// This uses activeInHierarchy, so anything inside a hidden panel counts as not shown.
		return Scenes.Get(name).activeInHierarchy;
	}
}
