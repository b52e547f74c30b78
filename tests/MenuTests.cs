/*
 * Checks the menu flow end to end through Game, from boot to a race: each test sends command
 * lines, then asserts on the scene name, objects found by name, texts, saved prefs lines and log
 * lines. Every test builds its own Game, so prefs start from the lines passed in and the reset
 * statics do not carry over.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void Boot_keeps_the_screen_awake_and_makes_the_music_once()
	{
		// The prefs line seeds Music_Volume, so the music source must read 0.25 at boot rather
		// than its default of 1.
		using var g = new Game("float Music_Volume 0.25");
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal(new[] { "scene: Boot", "scene: Main_page" }, g.Log.Where(l => l.StartsWith("scene")));
		var music = Game.Find("background_music");
		Assert.Equal(0.25f, music.audio.volume);
		Assert.Equal("background_music", music.audio.played.name);
		g.Run("call Main Camera Play_Up", "frames 1", "call Main Camera Home_Up", "frames 2");
		Assert.Equal("Main_page", Engine.SceneName);
		// Going to Car_selection and back home leaves the same music object and only one of it, so
		// returning to Main_page does not create a second.
		Assert.Same(music, Game.Find("background_music"));
		Assert.Single(Engine.Objects, o => o.name == "background_music");
	}

	[Fact]
	public void Main_page_sliders_pages_links_quit_page_and_play()
	{
		using var g = new Game();
		// The slider is set to 0.3 while Music is held and to 0.9 after its up call; the assertion
		// below expects 0.3, so a change made after the up call is not applied.
		g.Run("call Main Camera Music_down", "slider Music_Slider 0.3", "frames 1", "call Main Camera Music_Up", "slider Music_Slider 0.9", "frames 1");
		Assert.Equal(0.3f, Game.Find("background_music").audio.volume);
		g.Run("call Main Camera Sound_down", "slider Sound_Slider 0.6", "frames 1", "call Main Camera Sound_Up");
		Assert.Equal(0.6f, Game.Find("button_sound").audio.volume);
		Assert.Contains("float Music_Volume 0.3", g.Saved);
		Assert.Contains("float Sound_Volume 0.6", g.Saved);

		g.Run("call Main Camera Option_Up", "frames 60");
		Assert.Equal(0f, Game.Find("Setting_Page").transform.position.y);
		g.Run("call Main Camera Close_Up", "frames 60");
		Assert.Equal(15f, Game.Find("Setting_Page").transform.position.y);

		g.Run("call Main Camera allapps_Up");
		Assert.NotNull(Game.Find("MoreApp_Page"));
		g.Run("call Main Camera CloseApps_UP", "call Main Camera MNL2");
		Assert.Null(Game.Find("MoreApp_Page"));
		Assert.Contains("open URL: https://play.google.com/store/apps/details?id=com.ixdelio.mnl2", g.Log);

		// Escape is sent as a down and an up with a frame after each; on Main_page it opens
		// Quit_Page.
		g.Run("key escape down", "frames 1", "key escape up", "frames 1");
		Assert.NotNull(Game.Find("Quit_Page"));
		g.Run("call Main Camera cancelQuit_Up");
		Assert.Null(Game.Find("Quit_Page"));

		// Leaving Main_page for Car_selection removes the banner, and the quit call made there
		// ends the game.
		g.Run("call Main Camera Play_Up", "frames 1");
		Assert.Equal("Car_selection", Engine.SceneName);
		Assert.Contains("ad: banner removed", g.Log);
		g.Run("call Main Camera QuitPage_Up");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void Car_selection_browses_paints_turns_and_leaves()
	{
		using var g = new Game("int car3_Unlock3 1");
		// Back on the first car leaves count at 0. Five nexts and one back then give count 3,
		// whose car is the one active object named Car4, so count is zero-based against the CarN
		// names.
		g.Run("call Main Camera Play_Up", "frames 2", "call Main Camera Back");
		Assert.Equal(0, Car_select_manager.count);
		for (int i = 0; i < 5; i++) g.Run("call Main Camera next");
		g.Run("call Main Camera Back", "call Main Camera blue_Down", "call Main Camera blue_UP", "frames 1");
		Assert.Equal(3, Car_select_manager.count);
		Assert.Equal(new[] { "Car4" }, Engine.Objects.Where(o => o.name.StartsWith("Car") && o.name.Length == 4 && o.activeInHierarchy).Select(o => o.name));
		Assert.Equal(Color.blue, Game.Find("Car4").renderer.material.color);
		Assert.Equal(Color.white, Engine.Objects.First(o => o.name == "Car1").renderer.material.color);
		// The blue choice is saved under the shown car's number with value 2, and Car1 keeps white
		// since only the shown car's material changes.
		Assert.Contains("int SetCarColor4 2", g.Saved);
		Assert.DoesNotContain("SetCarColor ", g.Saved);

		// Holding mouse0 while moving from x 0 to 100 turns the platform; eulerAngles reports
		// 0..360, so the expected range covers a turn of 1 to 180 degrees in the negative
		// direction.
		g.Run("key mouse0 down", "mouse 0", "frames 1", "mouse 100", "frames 30", "key mouse0 up", "frames 1");
		float turned = Game.Find("Car_Platform").transform.eulerAngles.y;
		Assert.InRange(turned, 180f, 359f);

		g.Run("call Main Camera Home_Up", "frames 1");
		Assert.Equal("Main_page", Engine.SceneName);
		g.Run("call Main Camera Play_Up", "frames 2", "call Main Camera Play_Up", "frames 1");
		Assert.Equal("Game_mode", Engine.SceneName);
	}

	[Fact]
	public void Buying_a_car_needs_more_money_than_its_price_and_is_saved()
	{
		// Holding exactly the price, 10,000, is not enough: the car stays locked, nothing is saved
		// and Play keeps the game on Car_selection.
		using (var g = new Game("int saveDollar 10000"))
		{
			g.Run("call Main Camera Play_Up", "frames 2", "call Main Camera next", "frames 1", "call Main Camera Buy_Button_Up", "frames 1");
			Assert.Equal("10,000", Game.Text("Price_Text"));
			Assert.NotNull(Game.Find("Buy_Button"));
			Assert.NotNull(Game.Find("Lock_Image"));
			Assert.DoesNotContain("car1_Unlock1", g.Saved);
			g.Run("call Main Camera Play_Up", "frames 2");
			Assert.Equal("Car_selection", Engine.SceneName);
		}
		// One dollar more buys it: 10001 - 10000 leaves 1 on Dollar_Text after the reload, the
		// unlock is saved and the lock image is gone.
		using (var g = new Game("int saveDollar 10001"))
		{
			g.Run("call Main Camera Play_Up", "frames 2", "call Main Camera next", "frames 1", "call Main Camera Buy_Button_Up", "frames 1");
			Assert.Null(Game.Find("Buy_Button"));
			Assert.NotNull(Game.Find("Play_Button"));
			Assert.Contains("int car1_Unlock1 1", g.Saved);
			g.Run("call Main Camera Home_Up", "frames 2", "call Main Camera Play_Up", "frames 2");
			Assert.Equal("1", Game.Text("Dollar_Text"));
			Assert.Null(Game.Find("Lock_Image"));
		}
	}

	[Fact]
	public void Mode_select_sets_one_mode_and_moves_on()
	{
		using var g = new Game();
		g.Run("call Main Camera Play_Up", "frames 1", "call Main Camera Play_Up", "frames 2");
		// oneWay gets only a down call, so only TimeTrial, which gets both calls, is set; the
		// other two flags stay false.
		g.Run("call Main Camera oneWay_down", "call Main Camera TimeTrial_down", "call Main Camera TimeTrial_Up", "frames 1");
		Assert.True(input_gamemode.Timetrial);
		Assert.False(input_gamemode.oneWay || input_gamemode.freeDrive);
		Assert.Equal("Track_selection", Engine.SceneName);
		// Back from Track_selection returns to Game_mode, where escape opens Quit_Page; after
		// cancelling, back leads on to Car_selection.
		g.Run("call Main Camera back_UP", "frames 2", "key escape down", "frames 1", "key escape up");
		Assert.NotNull(Game.Find("Quit_Page"));
		g.Run("call Main Camera cancelQuit_Up");
		Assert.Null(Game.Find("Quit_Page"));
		g.Run("call Main Camera back_Up", "frames 1");
		Assert.Equal("Car_selection", Engine.SceneName);
	}

	[Fact]
	public void Track_selection_opens_each_track_back_shows_an_ad_and_escape_goes_home()
	{
		var tracks = new[] { "GamePlay", "ForestTrack", "DesrtTrack" };
		for (int t = 1; t <= 3; t++)
		{
			using var race = new Game();
			race.Race("FreeDrive", t);
			Assert.Equal(tracks[t - 1], Engine.SceneName);
		}
		using var g = new Game();
		g.Run("frames 10", "call Main Camera Play_Up", "frames 1", "call Main Camera Play_Up", "frames 1", "call Main Camera oneWay_Up", "frames 2");
		g.Run("call Main Camera back_Down", "call Main Camera back_UP", "frames 2");
		// Two interstitials: one from the main page after its ten frames, as the ads test shows
		// with its count of 1, and one from going back on Track_selection.
		Assert.Equal(2, AdMobAndroid.InterstitialsShown);
		Assert.Equal("Game_mode", Engine.SceneName);
		// On Track_selection an escape down alone, without its up, already returns to Main_page.
		g.Run("call Main Camera oneWay_Up", "frames 2", "key escape down", "frames 1");
		Assert.Equal("Main_page", Engine.SceneName);
	}

	[Fact]
	public void Ads_show_a_banner_on_the_menus_and_an_interstitial_on_the_main_page()
	{
		using var g = new Game();
		g.Run("frames 10");
		Assert.True(AdMobAndroid.BannerUp);
		Assert.Equal(1, AdMobAndroid.InterstitialsShown);
		g.Race();
		// Four banner-shown lines are logged on the way through the menus, and no banner stays up
		// once the race scene runs.
		Assert.Equal(4, g.Log.Count(l => l == "ad: banner shown"));
		Assert.False(AdMobAndroid.BannerUp);
	}

	[Fact]
	public void Input_settings_switch_the_scheme_live_are_saved_and_escape_pauses()
	{
		using var g = new Game();
		g.Race();
		// In a race, escape opens the input settings and stops game time by setting timeScale to
		// 0.
		g.Run("key escape down", "frames 1", "key escape up", "frames 1");
		Assert.NotNull(Game.Find("Input_Settings_Panel"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal("Tilt", Game.Text("Steer_Text"));
		// Each change call steps its scheme once, from Tilt to Touch and to Manual, saves the new
		// index 1 and swaps which input component and panel are live.
		g.Run("call Input_Settings Change_Steer_Input", "call Input_Settings Change_Aceelerator");
		Assert.Equal("Touch", Game.Text("Steer_Text"));
		Assert.Equal("Manual", Game.Text("Accelerator_Text"));
		Assert.Contains("int Input_Steer_Type 1", g.Saved);
		Assert.Contains("int Input_Acceleration_Type 1", g.Saved);
		Assert.True(Camera.main.GetComponent<Input_Touch_Manual>().enabled);
		Assert.False(Camera.main.GetComponent<Input_Tilt_Auto>().enabled);
		Assert.NotNull(Game.Find("Panel_Touch_Manual"));
		Assert.Null(Game.Find("Panel_Tilt_Auto"));

		// Escape also opens the race's quit page, which holds time until it is cancelled.
		g.Run("key escape down", "frames 1", "key escape up", "frames 1", "call Player_Car cancelQuit_Up");
		Assert.Null(Game.Find("Input_Settings_Panel"));
		Assert.Equal(1f, Time.timeScale);
		// Load_Level on the input settings leaves the race for Main_page.
		g.Run("call Input_Settings Load_Level", "frames 1");
		Assert.Equal("Main_page", Engine.SceneName);
	}
}
