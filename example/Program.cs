// The start: stands in for the engine's player. It registers the build list, loads scene 0 and runs the
// player loop on commands read from standard input, one a line.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// Invariant culture, so numbers typed in commands parse with a dot in any locale ("tilt 0.5")
	/// and values print the same way.
	/// </summary>
	static readonly CultureInfo C = CultureInfo.InvariantCulture;

	static void Main(string[] args)
	{
		// The first argument names the PlayerPrefs file, defaulting to "PlayerPrefs.txt". The tick
		// count seeds Random, so two runs differ unless a caller of Start passes a fixed seed.
		Start(args.Length > 0 ? args[0] : "PlayerPrefs.txt", Environment.TickCount);
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null) Execute(line);
		// Save runs outside a frame here, so it writes the file at once and keeps whatever scripts
		// set during the last frames.
		PlayerPrefs.Save();
	}

	/// <summary>A fresh engine with the build list and scene 0 loaded.</summary>
	public static void Start(string prefsFile, int seed)
	{
		// Reset clears the scene list, so Register must come after it. LoadScene(0) then builds
		// "Boot", the first scene registered.
		Engine.Reset(prefsFile, seed);
		AdMobAndroid.Reset();
		Scenes.Register();
		Engine.LoadScene(0);
	}

	public static void Execute(string line)
	{
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		// The words between the command and the last word: "call Main Camera OnPlay" gives object
		// "Main Camera" and method "OnPlay"; with two words or fewer it is empty.
		string middle = string.Join(" ", w.Skip(1).Take(w.Length - 2));
		switch (w[0])
		{
			case "frames":
				// Stops early once a script has asked to quit, so the remaining frames are not
				// run.
				for (int i = int.Parse(w[1], C); i > 0 && !Engine.QuitRequested; i--) Engine.Step();
				break;
			case "call":
				Call(middle, w[w.Length - 1]);
				break;
			case "key":
				// Only a third word of exactly "down" presses the key; any other word, or none,
				// releases it.
				Input.SetKey(w[1], w.Length > 2 && w[2] == "down");
				break;
			case "tilt":
				// Only x is set; y and z of the tilt stay 0.
				Input.acceleration = new Vector3(float.Parse(w[1], C), 0, 0);
				break;
			case "mouse":
				Input.mousePosition = new Vector3(float.Parse(w[1], C), 0, 0);
				break;
			case "slider":
				var s = Find(middle);
				// Sets the slider's value directly, as if the player dragged it; nothing happens
				// when the object is not found.
				if (s != null) s.GetComponent<Slider>().value = float.Parse(w[w.Length - 1], C);
				break;
			case "show":
				// The words after "show" are joined again, so object names containing spaces still
				// work.
				if (w.Length == 1) ShowScene(); else Show(string.Join(" ", w.Skip(1)));
				break;
			default:
				Console.WriteLine("commands: frames N | call OBJECT METHOD | key escape|space|mouse0 down|up | tilt X | mouse X | slider OBJECT VALUE | show [OBJECT]");
				break;
		}
	}

	static GameObject Find(string name)
	{
		var go = GameObject.Find(name);
		if (go == null) Console.WriteLine("no active object named " + name);
		return go;
	}

	/// <summary>A UI event: the public method of that name on a script of the object, an enabled one first;
	/// none while the handler's button is hidden.</summary>
	static void Call(string objectName, string method)
	{
		var go = Find(objectName);
		if (go == null) return;
		// Buttons keeps entries from earlier scenes, so the refusal only applies while that button
		// is still among the current objects and inactive; otherwise the call goes through.
		if (Scenes.Buttons.TryGetValue(method, out var button) && Engine.Objects.Contains(button) && !button.activeInHierarchy)
		{
			Console.WriteLine(button.name + " is hidden");
			return;
		}
		// OrderBy is stable: enabled scripts come first in component order, then disabled ones.
		// The first with a public parameterless method of that name is used, even if it is
		// disabled.
		var target = go.GetComponents<MonoBehaviour>().OrderBy(b => b.enabled ? 0 : 1)
			.FirstOrDefault(b => b.GetType().GetMethod(method, Type.EmptyTypes) != null);
		if (target == null) { Console.WriteLine(objectName + " has no method " + method); return; }
		// An exception thrown inside the handler prints only its message, and the command loop
		// continues.
		try { target.GetType().GetMethod(method, Type.EmptyTypes).Invoke(target, null); }
		catch (TargetInvocationException e) { Console.WriteLine(e.InnerException.Message); }
	}

	static void ShowScene()
	{
		Console.WriteLine("scene " + Engine.SceneName);
		foreach (var go in Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<Text>() != null))
			Console.WriteLine("  " + go.name + ": " + go.GetComponent<Text>().text);
	}

	static void Show(string name)
	{
		var go = Find(name);
		if (go == null) return;
		Console.WriteLine(go.name + " position " + go.transform.position + ", rotation " + go.transform.eulerAngles);
		if (go.renderer != null) Console.WriteLine("  colour " + go.renderer.material.color);
		if (go.audio != null) Console.WriteLine("  volume " + go.audio.volume.ToString(C) + ", played " + Display(go.audio.played));
		// DeclaredOnly lists just the public fields a script's own class declares, not inherited
		// ones.
		foreach (var b in go.GetComponents<MonoBehaviour>())
			foreach (var f in b.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				Console.WriteLine("  " + b.GetType().Name + "." + f.Name + " = " + Display(f.GetValue(b)));
	}

	static string Display(object v)
	{
		// Engine objects print by name; one that tests false prints "none", like null.
		if (v is UnityEngine.Object o) return o ? o.name : "none";
		// Strings are excluded because they would enumerate as characters. Arrays and lists print
		// as "[a, b]", with each element shown the same way.
		if (v is IEnumerable e && !(v is string)) return "[" + string.Join(", ", e.Cast<object>().Select(Display)) + "]";
		return v == null ? "none" : Convert.ToString(v, C);
	}
}
