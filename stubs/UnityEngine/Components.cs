// Stand-in for the Unity engine's built-in components and assets (Renderer, Collider, particles,
// sound, animation, text, materials, textures, GUITexture, Camera). Not the engine: nothing is drawn,
// played or simulated; each records what the scripts ask of it so that a host can read it back.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public Bounds bounds;
		public Material sharedMaterial = new Material();
		Material own;

		/// <summary>This renderer's own copy of the shared material, made on first use.</summary>
		public Material material
		{
			get
			{
				if (own == null) own = sharedMaterial = sharedMaterial.Clone();
				return own;
			}
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>Counts the particles emitted, and whether it plays.</summary>
	public class ParticleSystem : Component
	{
		public int particleCount;
		public float startLifetime;
		public bool isPlaying;

		public void Emit(int count)
		{
			particleCount += count;
		}

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	/// <summary>The legacy particle emitter; one burst is counted as one.</summary>
	public class ParticleEmitter : Component
	{
		public int particleCount;

		public void Emit()
		{
			particleCount++;
		}
	}

	public class AudioClip : Object
	{
	}

	/// <summary>Records the clips played.</summary>
	public class AudioSource : Behaviour
	{
		public bool mute;
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
		}
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;

		public bool Play()
		{
			isPlaying = true;
			return true;
		}
	}

	public class Animator : Behaviour
	{
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Material : Object
	{
		public Color color = Color.white;
		Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetTextureScale(string name, Vector2 scale) { scales[name] = scale; }
		public void SetTextureOffset(string name, Vector2 offset) { offsets[name] = offset; }
		public Vector2 GetTextureScale(string name) { return scales.GetValueOrDefault(name, new Vector2(1, 1)); }
		public Vector2 GetTextureOffset(string name) { return offsets.GetValueOrDefault(name); }

		internal Material Clone()
		{
			Material copy = (Material)Copy();
			copy.scales = new Dictionary<string, Vector2>(scales);
			copy.offsets = new Dictionary<string, Vector2>(offsets);
			return copy;
		}
	}

	/// <summary>A screen-space image; pixelInset is its rectangle on the screen.</summary>
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}
	}

	/// <summary>Maps the world to the screen at a fixed 10 pixels a unit, centred on the camera.</summary>
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = (position - transform.position) * 10;
			return new Vector3(local.x + Screen.width / 2f, local.y + Screen.height / 2f, position.z);
		}
	}
}
