// Stand-in for the host side of the Unity engine: the frame loop, SendMessage, coroutines, cloning,
// destroying and level loading. Not the engine: physics, rendering and sound are not simulated. A
// program that plays the host's part lays out a scene through sceneLoader, calls Frame, and sends the
// contacts, clicks and visibility changes that the engine would send.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>Lays out the named level's objects; called when a level is loaded.</summary>
		public static Action<string> sceneLoader;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float wakeAt;
			public int frame;
		}

		static readonly HashSet<Component> awoken = new HashSet<Component>();
		static readonly HashSet<Component> started = new HashSet<Component>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static int frameCount;

		/// <summary>
		/// One frame: Awake of new components on active objects, then Start, FixedUpdate, Update, the
		/// coroutines and OnGUI; a level asked for during the frame loads at its end.
		/// </summary>
		public static void Frame(float seconds = 1f / 60f)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (Component c in Live())
				if (awoken.Add(c)) Call(c, "Awake", null);
			foreach (Component c in Live())
				if (awoken.Contains(c) && Enabled(c) && started.Add(c)) Call(c, "Start", null);
			Each("FixedUpdate");
			Each("Update");
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (r.frame < frameCount && Time.time >= r.wakeAt && !Step(r)) routines.Remove(r);
			}
			GUI.drawn.Clear();
			Each("OnGUI");
			Input.keysUp.Clear();
			Input.mouseButtonsDown.Clear();
			if (Application.levelToLoad != null) LoadLevel(Application.levelToLoad);
		}

		public static void Frames(float seconds)
		{
			for (float t = 0; t < seconds; t += 1f / 60f) Frame();
		}

		/// <summary>Clears the scene and lays out the named level.</summary>
		public static void LoadLevel(string name)
		{
			ClearScene();
			Application.loadedLevelName = name;
			sceneLoader(name);
		}

		static void ClearScene()
		{
			foreach (GameObject go in objects.ToArray()) Destroy(go);
			routines.Clear();
			awoken.Clear();
			started.Clear();
			Application.levelToLoad = null;
		}

		/// <summary>A fresh start: no scene, no save, time at zero.</summary>
		public static void Reset()
		{
			ClearScene();
			Time.time = 0;
			Time.timeScale = 1;
			PlayerPrefs.DeleteAll();
			Input.touchList.Clear();
			Input.axes.Clear();
			Input.buttons.Clear();
			Application.quitRequested = false;
			Application.openedURLs.Clear();
			Debug.messages.Clear();
		}

		/// <summary>Takes an object out of the scene, so that it serves only as a template for Instantiate.</summary>
		public static void MakePrefab(GameObject go)
		{
			objects.Remove(go);
			for (int i = 0; i < go.transform.GetChildCount(); i++) MakePrefab(go.transform.GetChild(i).gameObject);
		}

		static List<Component> Live()
		{
			return objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components).ToList();
		}

		static bool Enabled(Component c)
		{
			Behaviour b = c as Behaviour;
			return b == null || b.enabled;
		}

		static void Each(string message)
		{
			foreach (Component c in Live())
				if (started.Contains(c) && Enabled(c) && !c.destroyed && c.gameObject.activeInHierarchy) Call(c, message, null);
		}

		internal static MethodInfo FindMethod(Type type, string name)
		{
			MethodInfo found;
			if (!methods.TryGetValue((type, name), out found))
			{
				for (Type t = type; t != null && found == null; t = t.BaseType)
					found = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
				methods[(type, name)] = found;
			}
			return found;
		}

		/// <summary>Calls the named method; a one-parameter method gets the value, or its type's default.</summary>
		static bool Call(Component target, string name, object value)
		{
			MethodInfo method = FindMethod(target.GetType(), name);
			if (method == null) return false;
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = null;
			if (parameters.Length == 1)
			{
				Type type = parameters[0].ParameterType;
				args = new[] { value ?? (type.IsValueType ? Activator.CreateInstance(type) : null) };
			}
			try
			{
				method.Invoke(target, args);
			}
			catch (Exception e)
			{
				Debug.LogError(e is TargetInvocationException ? e.InnerException : e);
			}
			return true;
		}

		internal static void Send(GameObject go, string name, object value, SendMessageOptions options)
		{
			if (!go.activeInHierarchy) return;
			bool received = false;
			foreach (Component c in go.components.ToArray()) received |= Call(c, name, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		/// <summary>Runs the coroutine up to its first yield, then once a frame while its wait is over.</summary>
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine { owner = owner, steps = steps };
			if (Step(routine)) routines.Add(routine);
			return new Coroutine();
		}

		static bool Step(Routine routine)
		{
			try
			{
				if (!routine.steps.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Debug.LogError(e);
				return false;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.wakeAt = Time.time + (wait == null ? 0 : wait.seconds);
			routine.frame = frameCount;
			return true;
		}

		internal static void Destroy(Object obj)
		{
			Component component = obj as Component;
			if (component != null)
			{
				component.destroyed = true;
				component.gameObject.components.Remove(component);
				return;
			}
			GameObject go = (GameObject)obj;
			DestroyTree(go);
			go.transform.parent = null;
		}

		static void DestroyTree(GameObject go)
		{
			go.destroyed = true;
			objects.Remove(go);
			foreach (Component c in go.components) c.destroyed = true;
			for (int i = 0; i < go.transform.GetChildCount(); i++) DestroyTree(go.transform.GetChild(i).gameObject);
		}

		internal static GameObject Clone(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name + (parent == null ? "(Clone)" : ""));
			copy.tag = original.tag;
			copy.active = original.active;
			copy.transform.parent = parent;
			copy.transform.position = original.transform.position;
			copy.transform.rotation = original.transform.rotation;
			foreach (Component c in original.components.Skip(1))
			{
				Component k = (Component)c.Copy();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			for (int i = 0; i < original.transform.GetChildCount(); i++) Clone(original.transform.GetChild(i).gameObject, copy.transform);
			return copy;
		}
	}
}
