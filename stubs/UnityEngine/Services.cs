// Stand-in for the Unity engine's static services (Time, Random, Mathf, PlayerPrefs, Input,
// Application, Debug, Screen, GUI). Not the engine: each keeps its state in memory, and the state
// that the player or the device gives (input, level loads asked for, URLs, quitting) is set or read
// by the program that plays the host's part.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		/// <summary>Both ends included.</summary>
		public static float Range(float min, float max)
		{
			return min + (float)source.Next(0, 1000001) / 1000000f * (max - min);
		}

		/// <summary>max excluded; with max below min the result runs from min down to max+1.</summary>
		public static int Range(int min, int max)
		{
			return min + (int)(source.NextDouble() * (max - min));
		}
	}

	public static class Mathf
	{
		public static int RoundToInt(float f)
		{
			return (int)System.Math.Round(f);
		}

		public static float Min(float a, float b)
		{
			return a < b ? a : b;
		}
	}

	/// <summary>The saved game, in memory.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static float GetFloat(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is float ? (float)value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public struct Touch
	{
		public Vector2 position;
	}

	/// <summary>The host sets what the player does; key-up and mouse-down last one frame.</summary>
	public static class Input
	{
		public static readonly List<Touch> touchList = new List<Touch>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<string> buttons = new HashSet<string>();
		public static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		public static readonly HashSet<int> mouseButtonsDown = new HashSet<int>();

		public static int touchCount { get { return touchList.Count; } }

		public static Touch GetTouch(int index)
		{
			return touchList[index];
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return keysUp.Contains(key);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return mouseButtonsDown.Contains(button);
		}

		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}

		public static bool GetButton(string buttonName)
		{
			return buttons.Contains(buttonName);
		}
	}

	/// <summary>Level loads are carried out by Engine at the end of the frame; quitting and URLs are recorded.</summary>
	public static class Application
	{
		/// <summary>The levels of the build, by index.</summary>
		public static string[] levels = new string[0];
		public static string levelToLoad;
		public static string loadedLevelName = "";
		public static bool quitRequested;
		public static readonly List<string> openedURLs = new List<string>();

		public static int loadedLevel { get { return System.Array.IndexOf(levels, loadedLevelName); } }

		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}

		public static void LoadLevel(int index)
		{
			levelToLoad = levels[index];
		}

		public static void Quit()
		{
			quitRequested = true;
		}

		public static void OpenURL(string url)
		{
			openedURLs.Add(url);
		}
	}

	public static class Debug
	{
		public static readonly List<string> messages = new List<string>();

		public static void Log(object message)
		{
			messages.Add("" + message);
			System.Console.WriteLine("[log] " + message);
		}

		public static void LogError(object message)
		{
			messages.Add("" + message);
			System.Console.WriteLine("[error] " + message);
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	/// <summary>Records what is drawn, with the colour in force, instead of rendering it.</summary>
	public static class GUI
	{
		public static Color color = Color.white;
		public static readonly List<(Rect rect, Color color)> drawn = new List<(Rect, Color)>();

		public static void DrawTexture(Rect position, Texture image)
		{
			drawn.Add((position, color));
		}
	}
}
