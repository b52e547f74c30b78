/*
 * Gives each test its own game run: the lines passed in become the PlayerPrefs file, several
 * statics are reset, engine log lines collect in Log, and the host starts and runs two frames.
 * Tests then send command lines through Run, read objects and texts through the static finders,
 * and Dispose deletes the prefs file. Runs share static engine and game state, so tests are not
 * run in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A game started as the example starts it, with its own PlayerPrefs file, driven by the example's commands.</summary>
public sealed class Game : IDisposable
{
	public readonly string Prefs = Path.GetTempFileName();
	public readonly List<string> Log = new List<string>();

	public Game(params string[] prefs)
	{
		File.WriteAllLines(Prefs, prefs);
		Console.SetError(TextWriter.Null);
		// These statics keep their values from the previous Game in the same process, so each run
		// clears them before the host starts.
		Car_select_manager.count = 0;
		input_gamemode.oneWay = input_gamemode.freeDrive = input_gamemode.Timetrial = false;
		Car_Controller_Kinematic.Horn = false;
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
		Engine.Log = Log.Add;
		Host.Start(Prefs, 7);
		Run("frames 2");
	}

	public void Run(params string[] lines) { foreach (var line in lines) Host.Execute(line); }

	public string Saved { get { return File.ReadAllText(Prefs); } }

	public static GameObject Find(string name) { return GameObject.Find(name); }

	public static string Text(string name) { return Find(name).GetComponent<Text>().text; }

	public static Car_Controller_Kinematic Drive { get { return Find("Player_Car").GetComponent<Car_Controller_Kinematic>(); } }
	public static Data_Holder DH { get { return Camera.main.GetComponent<Data_Holder>(); } }

	/// <summary>A traffic car placed in a lane as Lane_Instantiater places one.</summary>
	public static Car_Controller_K_AI Traffic(int lane, float z, int kind = 0)
	{
		// Instantiate returns the clone of the object passed, so the cast holds while Traffic_Cars
		// holds GameObjects; one lane index sets both the x position and Current_Lane.
		var car = (GameObject)UnityEngine.Object.Instantiate(DH.Traffic_Cars[kind], new Vector3(DH.Lane_X[lane], 0, z), Quaternion.identity);
		var ai = car.GetComponent<Car_Controller_K_AI>();
		ai.Current_Lane = lane;
		return ai;
	}

	/// <summary>From the main page through car, mode and track selection into a race.</summary>
	public void Race(string mode = "oneWay", int track = 1, int car = 0)
	{
		Run("call Main Camera Play_Up", "frames 2");
		for (int i = 0; i < car; i++) Run("call Main Camera next", "frames 1");
		// Each button is pressed as a down call then an up call; Race("FreeDrive", 2) sends
		// FreeDrive_down, FreeDrive_Up, Track2_Down and Track2_UP, with frames run between pages.
		Run("call Main Camera Play_Up", "frames 2",
			"call Main Camera " + mode + "_down", "call Main Camera " + mode + "_Up", "frames 2",
			"call Main Camera Track" + track + "_Down", "call Main Camera Track" + track + "_UP", "frames 2");
	}

	public void Dispose() { File.Delete(Prefs); }
}
