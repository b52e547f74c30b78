// Stand-in for the Unity engine (not Unity's code): the player loop and scene list that a host drives, with
// Application, Time, Screen, Input and PlayerPrefs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's side of the engine: it registers the build list, loads the first scene and steps frames.</summary>
	public static class Engine
	{
		internal class Invocation { public MonoBehaviour target; public string method; public float due, rate; }

		public const float FixedStep = 1f / 60f;
		/// <summary>Where the engine tells of scene loads, opened addresses, ads and quitting.</summary>
		public static Action<string> Log = Console.WriteLine;
		public static bool QuitRequested { get; internal set; }
		public static string SceneName { get; private set; }

		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Collider> colliders = new List<Collider>();
		internal static readonly List<Camera> cameras = new List<Camera>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
		static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();
		internal static bool InFrame;
		static int framesUnsaved;
		static int pendingLevel = -1;
		static bool loading;
		internal static float now;

		public static IEnumerable<GameObject> Objects { get { return objects.ToList(); } }

		/// <summary>Forgets every scene and object, and reads the PlayerPrefs from the file named.</summary>
		public static void Reset(string prefsFile, int seed)
		{
			scenes.Clear(); objects.Clear(); colliders.Clear(); cameras.Clear(); invokes.Clear(); doomed.Clear(); touching.Clear();
			pendingLevel = -1; now = 0f; InFrame = false; QuitRequested = false;
			Time.timeScale = 1f; AudioListener.volume = 1f;
			Random.generator = new System.Random(seed);
			Input.Clear();
			PlayerPrefs.Load(prefsFile);
		}

		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		/// <summary>Takes an object and its children out of the scene: it gets no messages until cloned.</summary>
		public static GameObject Prefab(GameObject root)
		{
			foreach (var o in Tree(root)) { objects.Remove(o); o.inScene = false; }
			return root;
		}

		/// <summary>Loads a scene at once, as the player does with the first one.</summary>
		public static void LoadScene(int index)
		{
			foreach (var o in objects.ToList())
				if (!Root(o).kept) Kill(o);
			touching.RemoveWhere(p => p.Item1.destroyed || p.Item2.destroyed);
			colliders.RemoveAll(c => c.destroyed);
			cameras.RemoveAll(c => c.destroyed);
			Application.loadedLevel = index;
			SceneName = scenes[index].Key;
			Log("scene: " + SceneName);
			loading = true;
			try { scenes[index].Value(); }
			finally { loading = false; }
			foreach (var o in objects.ToList()) Awaken(o);
		}

		internal static void RequestLoad(string name) { RequestLoad(scenes.FindIndex(s => s.Key == name)); }

		internal static void RequestLoad(int index)
		{
			if (index < 0 || index >= scenes.Count) { Debug.Log("Level not in the build list: " + index); return; }
			pendingLevel = index;
		}

		/// <summary>One frame: Start, triggers, Update, Invoke timers, then destroys and a requested scene load.
		/// What scripts saved is written to the PlayerPrefs file at a scene load, or once a second at most.</summary>
		public static void Step()
		{
			InFrame = true;
			now += Time.deltaTime;
			Input.NextFrame();
			foreach (var b in Scripts().Where(b => !b.started && b.enabled && b.gameObject.activeInHierarchy))
			{
				b.started = true;
				Send(b, "Start");
			}
			Triggers();
			foreach (var b in Scripts().Where(b => b.started && b.enabled && b.gameObject.activeInHierarchy && !b.destroyed))
				Send(b, "Update");
			foreach (var i in invokes.Where(i => i.due <= now).ToList())
			{
				if (i.rate < 0f) invokes.Remove(i); else i.due += i.rate;
				if (!i.target.destroyed) Send(i.target, i.method);
			}
			invokes.RemoveAll(i => i.target.destroyed);
			foreach (var d in doomed.Where(d => d.Value <= now).ToList())
			{
				doomed.Remove(d);
				if (d.Key is GameObject g && !g.destroyed) Kill(g);
			}
			InFrame = false;
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				PlayerPrefs.Flush();
				LoadScene(level);
			}
			if (++framesUnsaved >= 60) { framesUnsaved = 0; PlayerPrefs.Flush(); }
		}

		static List<MonoBehaviour> Scripts()
		{
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		/// <summary>Calls Awake on the scripts of an active scene object and its children that have not had it,
		/// then plays their sources that play on awake.</summary>
		internal static void Awaken(GameObject go)
		{
			if (loading || !go.inScene || !go.activeInHierarchy) return;
			foreach (var o in Tree(go).Where(o => o.activeInHierarchy))
			{
				foreach (var b in o.components.OfType<MonoBehaviour>().ToList())
					if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
				foreach (var a in o.components.OfType<AudioSource>())
					if (!a.woken) { a.woken = true; if (a.playOnAwake) a.Play(); }
			}
		}

		internal static void Register(Component c)
		{
			if (c is Collider col) colliders.Add(col);
			if (c is Camera cam) cameras.Add(cam);
		}

		/// <summary>The colliders of active scene objects.</summary>
		internal static List<Collider> Colliders()
		{
			colliders.RemoveAll(c => c.destroyed);
			return colliders.FindAll(c => c.gameObject.inScene && c.gameObject.activeInHierarchy);
		}

		internal static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (var c in go.transform.children.ToList())
				foreach (var o in Tree(c.gameObject)) yield return o;
		}

		static GameObject Root(GameObject o)
		{
			while (o.transform.parent != null) o = o.transform.parent.gameObject;
			return o;
		}

		static void Kill(GameObject go)
		{
			foreach (var o in Tree(go).ToList())
			{
				o.destroyed = true;
				foreach (var c in o.components) c.destroyed = true;
				objects.Remove(o);
			}
			go.transform.Attach(null);
		}

		internal static void ScheduleDestroy(Object obj, float t) { doomed.Add(new KeyValuePair<Object, float>(obj, now + t)); }

		internal static void AddInvoke(MonoBehaviour target, string method, float time, float rate)
		{
			invokes.Add(new Invocation { target = target, method = method, due = now + time, rate = rate });
		}

		static void Send(MonoBehaviour b, string message, params object[] args)
		{
			var key = Tuple.Create(b.GetType(), message);
			if (!methods.TryGetValue(key, out var m))
				methods[key] = m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try { m.Invoke(b, args); }
			catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
		}

		/// <summary>OnTriggerEnter / OnTriggerExit to the scripts on both objects when two boxes, one of them a
		/// trigger, start or stop overlapping.</summary>
		static void Triggers()
		{
			var active = Colliders();
			var box = active.Select(c => new[] { c.Min, c.Max }).ToList();
			var current = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < active.Count; i++)
				if (active[i].isTrigger)
					for (int j = 0; j < active.Count; j++)
						if (j != i && !(active[j].isTrigger && j < i) && Collider.Overlap(box[i][0], box[i][1], box[j][0], box[j][1]))
							current.Add(i < j ? Tuple.Create(active[i], active[j]) : Tuple.Create(active[j], active[i]));
			foreach (var p in current.Where(p => !touching.Contains(p)))
				Touch(p, "OnTriggerEnter");
			foreach (var p in touching.Where(p => !current.Contains(p) && active.Contains(p.Item1) && active.Contains(p.Item2)))
				Touch(p, "OnTriggerExit");
			touching = current;
		}

		static void Touch(Tuple<Collider, Collider> p, string message)
		{
			foreach (var b in p.Item1.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(b, message, p.Item2);
			foreach (var b in p.Item2.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(b, message, p.Item1);
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		public static void LoadLevel(int index) { Engine.RequestLoad(index); }
		public static void OpenURL(string url) { Engine.Log("open URL: " + url); }

		public static void Quit()
		{
			PlayerPrefs.Save();
			Engine.QuitRequested = true;
			Engine.Log("quit");
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get { return Engine.FixedStep * timeScale; } }
	}

	public static class Screen
	{
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public enum KeyCode { Space, Escape, Mouse0 }

	/// <summary>Keys by name (space, escape, mouse0), tilt and pointer, as the host sets them.</summary>
	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(), before = new HashSet<string>(), frame = new HashSet<string>();
		public static Vector3 acceleration { get; set; }
		public static Vector3 mousePosition { get; set; }

		public static void SetKey(string name, bool down)
		{
			if (down) held.Add(name.ToLowerInvariant()); else held.Remove(name.ToLowerInvariant());
		}

		internal static void Clear() { held.Clear(); before.Clear(); frame.Clear(); acceleration = mousePosition = Vector3.zero; }

		internal static void NextFrame()
		{
			before.Clear(); before.UnionWith(frame);
			frame.Clear(); frame.UnionWith(held);
		}

		public static bool GetKey(string name) { return frame.Contains(name); }
		public static bool GetKey(KeyCode key) { return GetKey(key.ToString().ToLowerInvariant()); }
		public static bool GetKeyDown(KeyCode key) { string k = key.ToString().ToLowerInvariant(); return frame.Contains(k) && !before.Contains(k); }
		public static bool GetKeyUp(KeyCode key) { string k = key.ToString().ToLowerInvariant(); return !frame.Contains(k) && before.Contains(k); }
	}

	/// <summary>Saved settings, kept in a text file that the host names, one "int|float key value" a line. Save
	/// writes it at once between frames; during frames the player loop batches the writes.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		static string file;
		static bool dirty;

		internal static void Load(string path)
		{
			file = path;
			dirty = false;
			ints.Clear(); floats.Clear();
			if (!File.Exists(path)) return;
			foreach (var parts in File.ReadAllLines(path).Select(l => l.Split(' ')).Where(p => p.Length == 3))
				if (parts[0] == "int") ints[parts[1]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
				else floats[parts[1]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return ints.TryGetValue(key, out var v) ? v : defaultValue; }
		public static float GetFloat(string key, float defaultValue) { return floats.TryGetValue(key, out var v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void SetFloat(string key, float value) { floats[key] = value; }

		public static void Save()
		{
			dirty = true;
			if (!Engine.InFrame) Flush();
		}

		/// <summary>Writes the file if anything was saved since it was last written.</summary>
		internal static void Flush()
		{
			if (file == null || !dirty) return;
			dirty = false;
			File.WriteAllLines(file, ints.Select(p => "int " + p.Key + " " + p.Value.ToString(CultureInfo.InvariantCulture))
				.Concat(floats.Select(p => "float " + p.Key + " " + p.Value.ToString("R", CultureInfo.InvariantCulture))));
		}
	}
}
