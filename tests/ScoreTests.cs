/*
 * Checks scoring, crashes, game modes and the race menus through the same Game harness. A test
 * starts a race, places traffic relative to the player, advances frames and then reads
 * Score_manager on the main camera, HUD texts and the lines the game saved. Until advances frame
 * by frame while waiting for an event such as a near miss or a crash, and fails the test if the
 * event does not come within its limit. The crash tests run above and below 40 and in time trial.
 * The menu test walks pause, resume, quit, retry and home, including the scene changes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScoreTests
{
	/// <summary>
	/// Looked up on every access, so it always reads the Score_manager of the camera in the current
	/// scene.
	/// </summary>
	static Score_manager Scores { get { return Camera.main.GetComponent<Score_manager>(); } }

	/// <summary>Frames one at a time until the condition holds, at most n.</summary>
	static void Until(Game g, System.Func<bool> condition, int n = 120)
	{
		// Stops as soon as the condition holds; if n frames pass without it, the assertion fails.
		for (int i = 0; i < n && !condition(); i++) g.Run("frames 1");
		Assert.True(condition());
	}

	[Fact]
	public void Scoring_counts_distance_and_near_misses_and_saves_the_best_score_and_money()
	{
		// Money starts at 9990 so the amount added at the end can be read off the saved line.
		using var g = new Game("int saveDollar 9990");
		g.Race();
		g.Run("frames 60");
		var passed = Game.Traffic(1, Game.Drive.transform.position.z + 40);
		// Passing a car placed 40 ahead in lane 1 must register a near miss while speed is over
		// 50.
		Until(g, () => Scores.Near_score1 > 0);
		Assert.True(Game.Drive.Current_Speed > 50);
		Assert.NotNull(Game.Find("NearScore_Text(Clone)"));
		Assert.NotNull(Game.Find("Near_Sound(Clone)"));
		g.Run("frames 65");
		// Sixty-five frames later the near score stands at 2, the popup is gone, and the passed
		// car is over 5 behind.
		Assert.Equal(2, Scores.Near_score1);
		Assert.Null(Game.Find("NearScore_Text(Clone)"));
		Assert.True(passed.transform.position.z < Game.Drive.transform.position.z - 5);

		int distance = int.Parse(Game.Text("Distance_Text"));
		Assert.InRange(distance, (int)Game.Drive.transform.position.z - 2, (int)Game.Drive.transform.position.z);
		// With Near_score1 at 2, Score_Text reads the distance plus 2, so a distance of 300 shows
		// 302.
		Assert.Equal((distance + 2).ToString(), Game.Text("Score_Text"));
		int score = Scores.scoreCount;
		g.Run("call Player_Car Home_Up", "frames 2");
		// The best score may exceed scoreCount by up to 2 from the frames run after it was read.
		// Money grows by that best score: a best of 500 saves "int saveDollar 10490".
		int best = int.Parse(Game.Text("OneWay_Score"));
		Assert.InRange(best, score, score + 2);
		Assert.Contains("int saveDollar " + (9990 + best), g.Saved);
		g.Run("call Main Camera Play_Up", "frames 2", "call Main Camera next", "frames 1", "call Main Camera Buy_Button_Up", "frames 1");
		Assert.NotNull(Game.Find("Play_Button"));
	}

	[Fact]
	public void The_best_score_only_rises_and_a_near_miss_needs_more_than_speed_50()
	{
		using var g = new Game("int One_way 100000");
		g.Race();
		// Braking keeps the car at or below 50, so passing a car 10 ahead scores distance but no
		// near miss.
		g.Run("call Main Camera Apply_Brakes");
		Game.Traffic(1, Game.Drive.transform.position.z + 10);
		g.Run("frames 60");
		Assert.Equal(0, Scores.Near_score1);
		Assert.True(Scores.scoreCount > 0);
		g.Run("call Player_Car Home_Up", "frames 2");
		Assert.Equal("100000", Game.Text("OneWay_Score"));
	}

	[Fact]
	public void Crash_above_40_stops_both_cars_and_shows_the_crash_page_with_the_points()
	{
		using var g = new Game();
		g.Race();
		g.Run("frames 60");
		var hit = Game.Traffic(2, Game.Drive.transform.position.z + 30);
		// A car 30 ahead in the player's lane must cause a crash within 30 frames, stopping both
		// cars.
		Until(g, () => Scores.crash, 30);
		Assert.False(Game.Drive.enabled);
		Assert.False(hit.enabled);
		Assert.NotNull(Game.Find("Spark(Clone)"));
		Assert.NotNull(Game.Find("Crash_Sound(Clone)"));
		Assert.True(Game.Find("Body").GetComponent<Detect_Collision>().cameraShake);
		// The crash page arrives only after a delay, within 65 further frames.
		Assert.Null(Game.Find("Crash_Page"));
		g.Run("frames 65");
		Assert.NotNull(Game.Find("Crash_Page"));
		Assert.Equal(Game.Text("Score_Text"), Game.Text("Total_Text"));
		float z = Game.Drive.transform.position.z;
		g.Run("frames 30");
		// After the crash the player stays put, and the Dollar object sits at x = -50.
		Assert.Equal(z, Game.Drive.transform.position.z);
		Assert.Equal(-50f, Game.Find("Dollar").transform.position.x);
	}

	[Fact]
	public void Under_40_a_bump_and_in_time_trial_a_respawn_instead_of_the_crash_page()
	{
		using (var g = new Game())
		{
			g.Race();
			g.Run("call Main Camera Apply_Brakes");
			Game.Traffic(2, Game.Drive.transform.position.z + 8);
			// At braking speed the hit only pauses the player, who must be driving again within 8
			// frames, with no crash recorded.
			Until(g, () => !Game.Drive.enabled, 30);
			g.Run("frames 8");
			Assert.True(Game.Drive.enabled);
			Assert.False(Scores.crash);
		}
		using (var g = new Game())
		{
			g.Race("TimeTrial");
			g.Run("frames 60");
			Game.Traffic(2, Game.Drive.transform.position.z + 30);
			Until(g, () => Scores.crash, 30);
			g.Run("frames 65");
			// In time trial the crash resets speed to 20 and holds the car. It drives again 120
			// frames later, with no crash page.
			Assert.Equal(20f, Game.Drive.Current_Speed);
			Assert.False(Game.Drive.enabled);
			g.Run("frames 120");
			Assert.True(Game.Drive.enabled);
			Assert.False(Scores.crash);
			Assert.Null(Game.Find("Crash_Page"));
		}
	}

	[Fact]
	public void Modes_fit_the_HUD_and_time_trial_counts_down_to_the_end_of_the_run()
	{
		using (var g = new Game())
		{
			g.Race("oneWay", 1);
			Assert.NotNull(Game.Find("Distance_Text"));
			Assert.NotNull(Game.Find("Score_Text"));
			Assert.Null(Game.Find("Timer"));
		}
		using (var g = new Game())
		{
			g.Race("FreeDrive", 2);
			Assert.Null(Game.Find("Distance_Text"));
			Assert.Null(Game.Find("Score_Text"));
			Assert.Null(Game.Find("Inisial_Road"));
		}
		using (var g = new Game())
		{
			g.Race("TimeTrial", 3);
			Assert.Null(Game.Find("Distance_Text"));
			Assert.NotNull(Game.Find("Score_Text"));
			// The timer reads 55 after 300 frames and 0 after 3400 more. At zero the run ends the
			// same way a crash does: car disabled and Crash_Page shown.
			g.Run("call Main Camera Apply_Brakes", "frames 300");
			Assert.Equal("55", Game.Text("Timer"));
			g.Run("frames 3400");
			Assert.Equal("0", Game.Text("Timer"));
			Assert.False(Game.Drive.enabled);
			Assert.NotNull(Game.Find("Crash_Page"));
		}
	}

	[Fact]
	public void Pause_resume_retry_home_and_the_quit_page_in_the_race()
	{
		using var g = new Game();
		g.Race();
		var music = Game.Find("background_music");
		// While paused the car must not move, and the resume button sits at its marker point.
		g.Run("call Player_Car Pause_Down", "call Player_Car Pause_Up", "frames 120");
		float z = Game.Drive.transform.position.z;
		g.Run("frames 30");
		Assert.Equal(z, Game.Drive.transform.position.z);
		Assert.Equal(Game.Find("Resume_Button_Point").transform.position, Game.Find("Resume_Button").transform.position);
		g.Run("call Player_Car Resume_Down", "call Player_Car Resume_Up", "frames 5");
		Assert.Null(Game.Find("Resume_Page"));
		// Resuming moves the button away to x = -200 and lets the car move on.
		Assert.Equal(-200f, Engine.Objects.First(o => o.name == "Resume_Button").transform.position.x);
		Assert.True(Game.Drive.transform.position.z > z);

		g.Run("key escape down", "frames 1", "key escape up", "frames 1");
		Assert.NotNull(Game.Find("Quit_Page"));
		Assert.Equal(0f, Time.timeScale);
		// Escape opens the quit page and sets the time scale to 0. Cancelling closes it, and the
		// sequence reopens and cancels it once more, ending at time scale 1.
		g.Run("call Player_Car cancelQuit_Up", "key escape down", "frames 1", "key escape up", "call Player_Car cancelQuit_Up");
		Assert.Null(Game.Find("Quit_Page"));
		Assert.Equal(1f, Time.timeScale);

		g.Run("frames 30", "call Player_Car Retry_Down", "call Player_Car Retry_Up", "frames 2");
		Assert.Equal("GamePlay", Engine.SceneName);
		// Retry reloads GamePlay with the car back near z = 0.
		Assert.InRange(Game.Drive.transform.position.z, 0, 2);
		g.Run("call Player_Car QuitGame_Up", "frames 2");
		Assert.Equal("Main_page", Engine.SceneName);
		// The same background_music object must survive each move to Main_page.
		Assert.Same(music, Game.Find("background_music"));
		g.Race();
		g.Run("call Player_Car Home_Down", "call Player_Car Home_Up", "frames 2");
		Assert.Equal("Main_page", Engine.SceneName);
		Assert.Same(music, Game.Find("background_music"));
	}
}
