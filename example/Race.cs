// The race scenes (GamePlay, ForestTrack, DesrtTrack) from one builder. The road runs along z; its four lanes
// are 3 m wide at x = -4.5, -1.5, 1.5 and 4.5, and the player starts in the third.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>
	/// Width, height and length of every car's box: 2.2 m wide fits a 3 m lane with 0.4 m on each
	/// side.
	/// </summary>
	static readonly Vector3 CarSize = new Vector3(2.2f, 1.5f, 4.4f);

	static GameObject Box(string name, Transform parent, float x, float z, Vector3 size, bool trigger, string tag = "Untagged")
	{
		// The box is placed at local x and z on the ground of its parent, or in the world when the
		// parent is null.
		var go = Make(name, parent, x, 0, z);
		go.tag = tag;
		// Only a trigger pair raises OnTriggerEnter/Exit, and only to scripts on the objects that
		// hold the two colliders, so scripts that react go on the box itself.
		var box = go.AddComponent<Collider>();
		box.size = size;
		box.isTrigger = trigger;
		return go;
	}

	/// <summary>A point that looks along the given heading (degrees about y).</summary>
	static Transform Point(string name, Transform parent, float x, float z, float heading = 0)
	{
		var t = Make(name, parent, x, 0, z).transform;
		// Heading -90 looks along -x (left) and 90 along +x (right).
		t.localEulerAngles = new Vector3(0, heading, 0);
		return t;
	}

	static GameObject Effect(string name, bool text = false)
	{
		// A "+2" label or a sound named after the object. Destroy_ goes on the source, so every
		// clone carries it.
		var go = text ? Label(name, "+2").gameObject : Sound(name);
		go.AddComponent<Destroy_>();
		// As a prefab it leaves the scene and gets no Start or Update until cloned.
		return Engine.Prefab(go);
	}

	static GameObject Traffic(string name, Color color, bool ambulance)
	{
		// Traffic roots carry the solid box and the "Car_AI" tag themselves, with no parent.
		var car = Box(name, null, 0, 0, CarSize, false, "Car_AI");
		var ai = car.AddComponent<Car_Controller_K_AI>();
		ai.Torque = 1f;
		ai.Body_Parent = Make("Body_Parent", car.transform).transform;
		ai.Body = Painted("Body", ai.Body_Parent, color).transform;
		ai.carWheels = new Transform[6];
		// Even indices sit at x -1 and odd at x 1; indices 0 and 1 at z -1.5, the other four at z
		// 1.5.
		for (int i = 0; i < 6; i++) ai.carWheels[i] = Make("Wheel" + i, ai.Body, i % 2 == 0 ? -1 : 1, 0, i < 2 ? -1.5f : 1.5f).transform;
		ai.Indicator_Left = Painted("Indicator_Left", ai.Body, Color.white, -1, 0, -2.2f);
		ai.Indicator_Right = Painted("Indicator_Right", ai.Body, Color.white, 1, 0, -2.2f);
		// The indicator and brake lights sit at z -2.2, the rear face of a 4.4 m car; the colours
		// come from Data_Holder.
		ai.Brake_Lights = Painted("Brake_Lights", ai.Body, Color.white, 0, 0, -2.2f);
		// Side ray origins stand 1.2 m out at the front and back, looking sideways; the forward
		// one sits 2.3 m ahead, just past the nose at 2.2.
		ai.Ray_Pos_Left = new List<Transform> { Point("Ray_Left_Front", car.transform, -1.2f, 1.5f, -90), Point("Ray_Left_Back", car.transform, -1.2f, -1.5f, -90) };
		ai.Ray_Pos_Right = new List<Transform> { Point("Ray_Right_Front", car.transform, 1.2f, 1.5f, 90), Point("Ray_Right_Back", car.transform, 1.2f, -1.5f, 90) };
		ai.Ray_Pos_Forward = new List<Transform> { Point("Ray_Forward", car.transform, 0, 2.3f) };
		ai.Random_Turn_Time = new List<float> { 3, 5, 8 };
		if (ambulance)
		{
			// One plain material is shared by both lights as their default.
			var plain = new Material(Color.white);
			var red = Painted("Light_Red", ai.Body, Color.white, -0.5f, 0.8f, 0).AddComponent<Light_ambulance_red>();
			red.red = new Material(Color.red); red.Defualt_mat = plain;
			var blue = Painted("Light_Blue", ai.Body, Color.white, 0.5f, 0.8f, 0).AddComponent<Light_ambulance_Blue>();
			blue.blue = new Material(Color.blue); blue.Defualt_mat = plain;
		}
		// Made after its children, so Prefab removes the whole tree from the scene.
		return Engine.Prefab(car);
	}

	/// <summary>Puts items on a page at -200 on x and their targets at -50 (the first three) or 50, at heights 100, 0 and -100.</summary>
	static void Slide(Transform page, string[] names, out GameObject[] items, out Transform[] targets)
	{
		items = new GameObject[names.Length];
		targets = new Transform[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			// Items start at x -200; rows go 100, 0, -100 and repeat every three. Item 3 is at
			// height 100 again, beside item 0.
			items[i] = Make(names[i], page, -200, 100 - 100 * (i % 3));
			// Items 0–2 aim at x -50 and later ones at 50, so six names form two columns of three.
			// The two buttons both aim at -50, at heights 100 and 0.
			targets[i] = Make(names[i] + "_Point", page, i < 3 ? -50 : 50, 100 - 100 * (i % 3)).transform;
		}
	}

	static void Race(bool city)
	{
		var cam = MainCamera();
		var press = Sound("button_sound");
		// Made with playOnAwake off, so the press sound does not play on scene load.
		press.audio.playOnAwake = false;
		press.AddComponent<sound_set>();
		// The horn becomes a prefab; the player cars hold only its transform.
		var horn = Engine.Prefab(Sound("Horn_Sound"));
		horn.AddComponent<Destroy_sounds>();

		// HUD, modes and timer
		var hud = Make("HUD");
		var speed = Label("Speed_Text", "0", hud.transform);
		var distance = Label("Distance_Text", "0", hud.transform);
		var score = Label("Score_Text", "0", hud.transform);
		// The timer label starts inactive, so its timer script gets no Start or Update until
		// something activates it.
		var clock = Label("Timer", "60", hud.transform, false);
		var countdown = clock.gameObject.AddComponent<timer>();
		countdown.timerText = clock;
		countdown.Timers = 60;
		countdown.Timer = 60;

		// Road: three recycled blocks and seven initial segments.
		var road = cam.AddComponent<Change_Road>();
		road.Road_Blocks = new List<Transform>();
		for (int i = 0; i < 3; i++)
		{
			// Blocks sit at z 0, 100 and 200.
			var block = Make("Road_Block" + (i + 1), null, 0, 0, 100 * i);
			// Road_End sits at the block's far end (world z 100, 200, 300). It is a 14 m trigger,
			// wider than the 12 m of four lanes.
			var end = Box("Road_End", block.transform, 0, 100, new Vector3(14, 4, 1), true, "Road_End");
			// Next_Pos lies 300 m ahead of its block's start: 300, 400 and 500 for the three
			// blocks.
			end.AddComponent<Next_Block_Pos>().Next_Pos_Transform = Make("Next_Pos", block.transform, 0, 0, 300).transform;
			road.Road_Blocks.Add(block.transform);
		}
		var initial = Make("Inisial_Road");
		var segments = new Transform[7];
		var walls = new GameObject[7];
		for (int i = 0; i < 7; i++)
		{
			// Segments start every 279 m, at z 0, 279 … 1674, each with a solid wall 140 m in.
			segments[i] = Make("Environment" + (i + 1), initial.transform, 0, 0, 279 * i).transform;
			walls[i] = Box("Inisialroad_collider" + (i + 1), segments[i], 0, 140, new Vector3(14, 4, 1), false);
		}
		if (city)
		{
			// City and forest modes take the same HUD objects; only the script and the name of its
			// road field differ.
			var mode = hud.AddComponent<Set_gameMode_city>();
			mode.distance = distance.gameObject; mode.speed = speed.gameObject; mode.score = score.gameObject;
			mode.timer = clock.gameObject; mode.inisial_colliders = initial;
		}
		else
		{
			var mode = hud.AddComponent<Set_gameMode_forest>();
			mode.distance = distance.gameObject; mode.speed = speed.gameObject; mode.score = score.gameObject;
			mode.timer = clock.gameObject; mode.inisial_collider = initial;
		}

		// Crash page, resume page, quit page
		var crash = Make("Crash_Page");
		var crashUi = crash.AddComponent<animated_Ui>();
		// Items 3–5 are the number texts for items 0–2, sliding to the right-hand column beside
		// them.
		Slide(crash.transform, new[] { "Dollar", "Near", "Total", "Dollar_Text", "Near_Text", "Total_Text" }, out var items, out var points);
		crashUi.Dollar = items[0]; crashUi.near = items[1]; crashUi.total = items[2];
		crashUi.dollar_text = items[3]; crashUi.near_text = items[4]; crashUi.toatal_text = items[5];
		crashUi.D_target = points[0]; crashUi.N_taret = points[1]; crashUi.T_target = points[2];
		crashUi.D_target_L = points[3]; crashUi.N_taret_L = points[4]; crashUi.T_target_L = points[5];
		Slide(crash.transform, new[] { "Home_Button", "Restart_Button" }, out var buttons, out var buttonPoints);
		crashUi.home_btn = buttons[0]; crashUi.restart_btn = buttons[1];
		crashUi.btn_point1 = buttonPoints[0]; crashUi.btn_point2 = buttonPoints[1];
		crashUi.Speed = 400; crashUi.btnspeed = 300;
		// The Text components must exist before Score_manager's texts are fetched below, or those
		// fields would be null.
		for (int i = 3; i < 6; i++) items[i].AddComponent<Text>().text = "0";

		var resume = Make("Resume_Page");
		var pauseUi = resume.AddComponent<btn_animation>();
		// The pause animation script starts disabled, so its Start and Update wait until something
		// enables it.
		pauseUi.enabled = false;
		Slide(resume.transform, new[] { "Resume_Button", "Retry_Button", "Pause_Home_Button" }, out var pauseButtons, out var pausePoints);
		pauseUi.resume_btn = pauseButtons[0]; pauseUi.restart_btn = pauseButtons[1]; pauseUi.home_btn = pauseButtons[2];
		pauseUi.Resume_P = pausePoints[0]; pauseUi.Restart_P = pausePoints[1]; pauseUi.Home_P = pausePoints[2];
		// Button_Start shares the items' starting x of -200.
		var buttonStart = Make("Button_Start", resume.transform, -200).transform;
		var quit = Make("Quit_Page");

		// Input settings panel and the four input panels
		var settings = Make("Input_Settings");
		var panel = Make("Input_Settings_Panel");
		var change = settings.AddComponent<Change_Input_Settings>();
		change.Text_Steer = Label("Steer_Text", "", panel.transform);
		change.Text_Accelerator = Label("Accelerator_Text", "", panel.transform);
		settings.AddComponent<Temp_Pause>().Panel_Input_Settings = panel;
		var volumes = settings.AddComponent<Runtime_sound>();
		volumes.slider_Music = Make("Music_Slider", panel.transform);
		volumes.slider_Music.AddComponent<Slider>();
		volumes.slider_sound = Make("Sound_Slider", panel.transform);
		volumes.slider_sound.AddComponent<Slider>();
		volumes.btn_sound = press.audio;

		// Main Camera scripts
		var data = cam.AddComponent<Data_Holder>();
		// Three traffic prefabs: a blue car, a white van and a white ambulance with flashing
		// lights.
		data.Traffic_Cars = new List<GameObject> { Traffic("Traffic_Car", new Color(0.2f, 0.4f, 0.8f), false),
			Traffic("Traffic_Van", new Color(0.9f, 0.9f, 0.9f), false), Traffic("Ambulance", Color.white, true) };
		data.Lane_X = new List<float> { 0, 0, 0, 0 };
		data.Indicator_ON = new Color(1f, 0.6f, 0f); data.Indicator_OFF = new Color(0.3f, 0.3f, 0.3f);
		data.Brakes_ON = Color.red; data.Brakes_OFF = new Color(0.3f, 0f, 0f);
		data.Panel_Tilt_Auto = Make("Panel_Tilt_Auto"); data.Panel_Tilt_Manual = Make("Panel_Tilt_Manual");
		data.Panel_Touch_Auto = Make("Panel_Touch_Auto"); data.Panel_Touch_Manual = Make("Panel_Touch_Manual");
		cam.AddComponent<Functions_Container>();
		cam.AddComponent<Input_Tilt_Auto>();
		cam.AddComponent<Input_Tilt_Manual>();
		cam.AddComponent<Input_Touch_Auto>();
		cam.AddComponent<Input_Touch_Manual>();
		cam.AddComponent<Input_Controller>();
		var scores = cam.AddComponent<Score_manager>();
		scores.distance_text = distance; scores.score_text = score;
		scores.dollar_text = items[3].GetComponent<Text>(); scores.near_text = items[4].GetComponent<Text>(); scores.total_text = items[5].GetComponent<Text>();
		cam.AddComponent<City_score>();
		var paint = cam.AddComponent<SetCAR_color>();
		// A fresh copy of the seven paints, matched by index to the five bodies filled in below.
		paint.color = Paints();
		paint.body_color = new GameObject[5];

		// The four effect prefabs are made once and shared by all five cars.
		var effects = new { near = Effect("NearScore_Text", true), nearSound = Effect("Near_Sound"), crash = Effect("Crash_Sound"), spark = Effect("Spark") };
		data.playercars = new GameObject[5];
		for (int n = 0; n < 5; n++)
		{
			// Five inactive cars, each at x 1.5, the third lane; only an activated one gets Start
			// and Update.
			var car = Make("Player_Car", null, 1.5f, active: false);
			car.tag = "Car_Player";
			car.AddComponent<AudioSource>().clip = new AudioClip("engine");
			var drive = car.AddComponent<Car_Controller_Kinematic>();
			drive.Torque = 0.5f; drive.Brake_Force = 3; drive.Min_Turn_Angle = 2; drive.Max_Turn_Angle = 8;
			drive.Minimum_Speed = 20; drive.Max_Speed = 120;
			drive.Spring_Forward = 3; drive.Spring_Sides = 4; drive.Damping_Forward = 3; drive.Damping_Sides = 4;
			drive.Horn_Distance = 20;
			// Local to the car at x 1.5: -6 gives world x -4.5 and 3 gives 4.5, the outer lanes.
			drive.Pos_Left = Make("Pos_Left", car.transform, -6).transform;
			drive.Pos_Right = Make("Pos_Right", car.transform, 3).transform;
			drive.Body_Parent = Make("Body_Parent", car.transform).transform;
			// The body, not the root, holds the car's trigger box and the "Body_Player" tag.
			var body = Box("Body", drive.Body_Parent, 0, 0, CarSize, true, "Body_Player");
			body.AddComponent<Renderer>().material.color = new Color(0.6f, 0.6f, 0.6f);
			drive.Body = body.transform;
			drive.Brake_Lights = Painted("Brake_Lights", body.transform, Color.white, 0, 0, -2.2f);
			drive.CarFront_Light = Make("Front_Light", body.transform, 0, 0, 2.2f, false);
			drive.Ray_Horn_L = Point("Ray_Horn_L", body.transform, -0.8f, 2.3f);
			drive.Ray_Horn_R = Point("Ray_Horn_R", body.transform, 0.8f, 2.3f);
			// 3 m up and 7 m behind the body's parent.
			drive.Camera_Vector = Make("Camera_Vector", drive.Body_Parent, 0, 3, -7).transform;
			// The front wheels hang under their own parent objects; the rear wheels sit directly
			// under the body parent, at z -1.5.
			drive.Wheel_FL_Parent = Make("Wheel_FL_Parent", drive.Body_Parent, -1, 0, 1.5f).transform;
			drive.Wheel_FR_Parent = Make("Wheel_FR_Parent", drive.Body_Parent, 1, 0, 1.5f).transform;
			drive.Wheel_FL = Make("Wheel_FL", drive.Wheel_FL_Parent).transform;
			drive.Wheel_FR = Make("Wheel_FR", drive.Wheel_FR_Parent).transform;
			drive.Wheel_RL = Make("Wheel_RL", drive.Body_Parent, -1, 0, -1.5f).transform;
			drive.Wheel_RR = Make("Wheel_RR", drive.Body_Parent, 1, 0, -1.5f).transform;
			drive.speed_text = speed;
			drive.hor_Obj = horn.transform;

			var pages = car.AddComponent<Input_Manager>();
			pages.Resume_page = resume; pages.quit_page = quit;
			pages.Front_lights = drive.CarFront_Light;
			pages.button_press = press;
			pages.resume_btn = pauseButtons[0]; pages.retry_btn = pauseButtons[1]; pages.home_btn = pauseButtons[2];
			pages.setPosButton = buttonStart;
			pages.maincamera = cam;
			pages.Horn_Sound = horn.transform;
			pages.pressSound = Press;

			// Detect_Collision goes on the body because trigger messages reach only scripts on the
			// collider's own object.
			var sensor = body.AddComponent<Detect_Collision>();
			sensor.playerCar = car;
			sensor.maincamera = cam;
			sensor.Crash_page = crash;
			sensor.NearScore_text = effects.near.transform; sensor.Near_sound = effects.nearSound.transform;
			sensor.crash_sound = effects.crash.transform; sensor.spark = effects.spark.transform;
			sensor.Fade_point = Make("Fade_point", body.transform, 0, 2, 3).transform;
			sensor.spark_P = Make("spark_P", body.transform, 0, 0, 2.2f).transform;
			sensor.N_L = Point("N_L", body.transform, -1.1f, 0, -90);
			sensor.N_R = Point("N_R", body.transform, 1.1f, 0, 90);
			sensor.cameraShake_pos = Make("cameraShake_pos", drive.Camera_Vector).transform;
			var roads = body.AddComponent<Inisial_road>();
			// Every car gets the same segment and wall arrays.
			roads.Environments = segments;
			roads.trigger = walls;

			for (int lane = 0; lane < 4; lane++)
				Box("Lane_Instantiater" + lane, car.transform, 3 * lane - 6, 60, new Vector3(2.5f, 2, 8), true)
					.AddComponent<Lane_Instantiater>().Lane_Number = lane;
			// Local -1.5 centres this 14 m trigger on the road at x 0, 20 m behind the car.
			Box("Destroy_Car", car.transform, -1.5f, -20, new Vector3(14, 4, 2), true).AddComponent<Destroy_car>();
			data.playercars[n] = car;
			// Car n and its paintable body share index n.
			paint.body_color[n] = body;
		}
	}
}
