// Stand-in for the Unity engine (not Unity's code): audio, rendering and UI parts that record their state and
// draw or play nothing; Camera, Debug, and the SocialPlatforms namespaces.
using System;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public float pitch = 1f;
		public AudioClip clip;
		/// <summary>Plays the clip when the object first wakes, as Unity's Play On Awake, on by default.</summary>
		public bool playOnAwake = true;
		internal bool woken;
		/// <summary>The clip that Play last started.</summary>
		public AudioClip played;
		public void Play() { played = clip; }
		internal override void Cloned() { woken = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Material(Color color) { this.color = color; name = "Material"; }
		public Material(Material source) { color = source.color; name = source.name; }
	}

	public class Renderer : Component
	{
		Material shared = new Material(Color.white);
		bool own;

		/// <summary>This renderer's own material: reading it first copies a shared one, as Unity does.</summary>
		public Material material
		{
			get { if (!own) { shared = new Material(shared); own = true; } return shared; }
			set { shared = value; own = true; }
		}

		internal override void Cloned() { own = false; }
	}

	public class Camera : Behaviour
	{
		/// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				return Engine.cameras.FirstOrDefault(c => !c.destroyed && c.enabled && c.gameObject.inScene
					&& c.tag == "MainCamera" && c.gameObject.activeInHierarchy);
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Slider : Behaviour
	{
		float v;
		public float value { get { return v; } set { v = Mathf.Clamp01(value); } }
	}
}

namespace UnityEngine.SocialPlatforms
{
	/// <summary>Only named in a using; a namespace exists across assemblies only through a type in it.</summary>
	public interface ISocialPlatform { }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	/// <summary>Only named in a using.</summary>
	public class GameCenterPlatform { }
}
