// The scenes of the build list, built as the editor's scene files would hold them: the objects, their
// components and the field wiring that the game's scripts read. Sizes are in metres, speeds in metres a second.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>
	/// One button-press clip, shared by every scene's scripts.
	/// </summary>
	static readonly AudioClip Press = new AudioClip("button_press");
	/// <summary>The button that a handler belongs to: a hidden button cannot be pressed.</summary>
	public static readonly Dictionary<string, GameObject> Buttons = new Dictionary<string, GameObject>();

	/// <summary>yellow, blue, green, light green, pink, red, white: colour codes 1 to 7.</summary>
	static Color[] Paints()
	{
		// Seven colours; index 0 is code 1 and index 6 is code 7.
		return new[] { new Color(1f, 0.92f, 0.016f), Color.blue, new Color(0, 1, 0), new Color(0.5f, 1f, 0.5f),
			new Color(1f, 0.41f, 0.71f), Color.red, Color.white };
	}

	public static void Register()
	{
		// The order of these calls sets the build indices: Boot 0, Main_page 1 … DesrtTrack 7.
		// LoadLevel by number and LoadScene(0) depend on it.
		Engine.AddScene("Boot", () => Make("load").AddComponent<load>());
		Engine.AddScene("Main_page", MainPage);
		Engine.AddScene("Car_selection", CarSelection);
		Engine.AddScene("Game_mode", GameMode);
		Engine.AddScene("Track_selection", TrackSelection);
		Engine.AddScene("GamePlay", () => Race(true));
		Engine.AddScene("ForestTrack", () => Race(false));
		// ForestTrack and DesrtTrack build the same non-city race.
		Engine.AddScene("DesrtTrack", () => Race(false));
	}

	static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0, bool active = true)
	{
		var go = new GameObject(name);
		// The position is set after parenting, so x, y and z are local: a child at z 100 of a
		// block at 200 stands at world 300.
		if (parent != null) go.transform.SetParent(parent);
		go.transform.localPosition = new Vector3(x, y, z);
		// Set last, so an object made inactive is already placed and parented.
		go.SetActive(active);
		return go;
	}

	static Text Label(string name, string text, Transform parent = null, bool active = true)
	{
		var label = Make(name, parent, active: active).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static GameObject Painted(string name, Transform parent, Color color, float x = 0, float y = 0, float z = 0)
	{
		var go = Make(name, parent, x, y, z);
		go.AddComponent<Renderer>().material.color = color;
		return go;
	}

	static GameObject Sound(string name)
	{
		var go = Make(name);
		// The clip is named after the object, e.g. "Horn_Sound".
		go.AddComponent<AudioSource>().clip = new AudioClip(name);
		return go;
	}

	static GameObject MainCamera()
	{
		var cam = Make("Main Camera");
		// The "MainCamera" tag is what a lookup by tag finds.
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		// A silent source on the camera that does not play on load.
		cam.AddComponent<AudioSource>().playOnAwake = false;
		return cam;
	}

	static void MainPage()
	{
		var cam = MainCamera();
		var music = Sound("background_music");
		music.AddComponent<music_set>();
		// The music source becomes a prefab, and Dont_destroy_sound is given it.
		cam.AddComponent<Dont_destroy_sound>().sound = Engine.Prefab(music);
		var button = Sound("button_sound");
		button.audio.playOnAwake = false;
		button.AddComponent<sound_set>();

		var page = cam.AddComponent<animation_page>();
		// The settings page starts at y 15, on its upper point; the lower point is at 0.
		page.setting_page = Make("Setting_Page", y: 15);
		page.animation_PointUp = Make("Setting_Point_Up", y: 15).transform;
		page.animation_pointDown = Make("Setting_Point_Down").transform;

		var menu = cam.AddComponent<input_gameplay>();
		// Starts inactive, unlike the Loading texts of GameMode and TrackSelection.
		menu.loading_text = Label("Loading_Text", "Loading...", active: false).gameObject;
		menu.maincamera = cam;
		menu.pressSound = Press;
		// Both sliders are children of the settings page.
		menu.slider_Music = Make("Music_Slider", page.setting_page.transform);
		menu.slider_Music.AddComponent<Slider>();
		menu.slider_sound = Make("Sound_Slider", page.setting_page.transform);
		menu.slider_sound.AddComponent<Slider>();
		menu.btn_sound = button.audio;
		menu.MoreApp_Page = Make("MoreApp_Page");
		menu.quitPage = Make("Quit_Page");

		var best = cam.AddComponent<SaveScore>();
		best.oneway_score = Label("OneWay_Score", "0");
		best.timeTrial_score = Label("TimeTrial_Score", "0");
		cam.AddComponent<mobileAD_android>();
	}

	static void CarSelection()
	{
		var cam = MainCamera();
		var platform = Make("Car_Platform");
		var cars = new GameObject[5];
		// All five cars start white; Car_select_manager gets the palette to paint them.
		for (int i = 0; i < 5; i++) cars[i] = Painted("Car" + (i + 1), platform.transform, Color.white);
		var play = Make("Play_Button");

		var select = cam.AddComponent<Car_select_manager>();
		select.allCars = cars;
		select.car1 = cars[0]; select.car2 = cars[1]; select.car3 = cars[2]; select.car4 = cars[3]; select.car5 = cars[4];
		select.color = Paints();
		select.play_button = play;

		var money = cam.AddComponent<dollar_save>();
		money.dollar_text = Label("Dollar_Text", "0");
		// Four prices for five cars.
		money.carDollar1 = 10000; money.carDollar2 = 60000; money.carDollar3 = 90000; money.carDollar4 = 150000;
		money.carDollar = Label("Price_Text", "");
		money.Lockimages = Make("Lock_Image");
		money.buyButton = Make("Buy_Button");
		money.playbutton = play;
		// Both press and release handlers map to one button, so either call is refused while the
		// button is hidden.
		Buttons["Play_Down"] = Buttons["Play_Up"] = play;
		Buttons["Buy_Button_Down"] = Buttons["Buy_Button_Up"] = money.buyButton;
		money.btnSound = Press;

		cam.AddComponent<Swipe_car>().car_platform = platform.transform;
		var start = cam.AddComponent<Start_gameplay>();
		start.pressSound = Press;
		start.loading_text = Label("Loading_Text", "Loading...", active: false).gameObject;
		start.QuitPage = Make("Quit_Page");
		cam.AddComponent<mobileAD_android>();
	}

	static void GameMode()
	{
		var cam = MainCamera();
		var modes = cam.AddComponent<input_gamemode>();
		modes.pressSound = Press;
		modes.loading_text = Label("Loading_Text", "Loading...").gameObject;
		modes.QuitPage = Make("Quit_Page");
		cam.AddComponent<mobileAD_android>();
	}

	static void TrackSelection()
	{
		var cam = MainCamera();
		var tracks = cam.AddComponent<Track_Input_Manager>();
		tracks.pressSound = Press;
		tracks.loading_text = Label("Loading_Text", "Loading...").gameObject;
		// Only this scene's quit page starts inactive.
		tracks.QuitPage = Make("Quit_Page", active: false);
		cam.AddComponent<mobileAD_android>();
	}
}
