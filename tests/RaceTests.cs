/*
 * Runs the driving side of the game through the Game harness, one fresh game per test that the
 * using statement disposes. Each test starts a race, feeds Run scripted commands (frame counts,
 * tilt values, key presses and calls of named methods on named objects), then checks scene objects
 * through Game, Game.DH and Engine.Objects. The tests cover the player car under the four steering
 * and throttle schemes, the tilt dead zone, the speed and road-edge limits, traffic spawning and
 * lane changes, the horn and lights, and road blocks moving ahead of the player.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
	[Fact]
	public void Driving_the_chosen_car_in_its_colour_with_each_input_scheme()
	{
		using var g = new Game("int SetCarColor3 6", "int car2_Unlock2 1");
		g.Race(car: 2);
		var drive = Game.Drive;
		Assert.Same(Game.DH.playercars[2], drive.gameObject);
		Assert.Equal(Color.red, drive.Body.renderer.material.color);
		Assert.Same(drive.Camera_Vector, Camera.main.transform.parent);
		// Returns the change in Current_Speed over the given commands plus ten frames, so a
		// positive result means the car sped up.
		float Change(params string[] lines)
		{
			float before = drive.Current_Speed;
			g.Run(lines);
			g.Run("frames 10");
			return drive.Current_Speed - before;
		}
		// Lateral position of Body_Parent, read before and after a turn to check its direction.
		float X() { return drive.Body_Parent.position.x; }

		// Tilt, automatic throttle
		Assert.True(Change() > 1);
		// The HUD shows drive.speed rather than Current_Speed.
		Assert.Equal(drive.speed.ToString(), Game.Text("Speed_Text"));
		Assert.True(Change("call Main Camera Apply_Brakes") < -3);
		Assert.Equal(Game.DH.Brakes_ON, drive.Brake_Lights.renderer.material.color);
		float x = X();
		// Ten frames at tilt -0.5, then level again, must move the body more than half a unit
		// left.
		g.Run("call Main Camera Release_Brakes", "tilt -0.5", "frames 10", "tilt 0");
		Assert.True(X() < x - 0.5f);
		// Tilt, manual throttle
		g.Run("call Input_Settings Change_Aceelerator");
		Assert.True(Change("call Main Camera Accelerate") > 1);
		Assert.True(Change("call Main Camera Brakes") < -3);
		// Normal_Drag lets the car coast: speed must fall, but by less than the 3 that braking
		// takes off.
		Assert.InRange(Change("call Main Camera Normal_Drag"), -3, -0.01f);
		Assert.Equal(Game.DH.Brakes_OFF, drive.Brake_Lights.renderer.material.color);
		// Touch, manual throttle
		g.Run("call Input_Settings Change_Steer_Input");
		Assert.True(Change("call Main Camera Accelerate") > 1);
		x = X();
		// Input_Right_Up releases the button, so Make_Right must be false once the turn is over.
		g.Run("call Main Camera Turn_Right", "frames 10", "call Main Camera Input_Right_Up");
		Assert.True(X() > x + 0.5f);
		Assert.False(drive.Make_Right);
		// Touch, automatic throttle
		g.Run("call Input_Settings Change_Aceelerator", "call Main Camera Normal_Drag");
		Assert.True(Change() > 0);
		Assert.True(Change("call Main Camera Apply_Brakes") < -3);
		x = X();
		g.Run("call Main Camera Release_Brakes", "call Main Camera Turn_Left", "frames 10", "call Main Camera Input_Left_Up");
		Assert.True(X() < x - 0.5f);
	}

	[Fact]
	public void Tilt_has_a_dead_zone_and_a_swing_from_right_to_left_turns_at_once()
	{
		using var g = new Game();
		g.Race();
		// A tilt of 0.03 lies inside the dead zone, so neither turn flag may be set.
		g.Run("tilt 0.03", "frames 1");
		Assert.False(Game.Drive.Make_Left || Game.Drive.Make_Right);
		// Going from 0.5 to -0.5 on consecutive frames must leave only Make_Left set, with no
		// neutral frame between.
		g.Run("tilt 0.5", "frames 1", "tilt -0.5", "frames 1");
		Assert.True(Game.Drive.Make_Left);
		Assert.False(Game.Drive.Make_Right);
	}

	[Fact]
	public void Steering_stops_at_the_road_edge_and_braking_at_the_minimum_speed()
	{
		using var g = new Game();
		g.Race();
		// Braking with full left tilt for 300 frames drives both the speed and the steering to
		// their limits.
		g.Run("call Main Camera Apply_Brakes", "tilt -1", "frames 300");
		Assert.Equal(Game.Drive.Minimum_Speed, Game.Drive.Current_Speed);
		// Released, the body settles half a metre past where the last turn left it.
		Assert.InRange(Game.Drive.Body_Parent.position.x, Game.Drive.Pos_Left.position.x - 0.51f, Game.Drive.Pos_Left.position.x);
	}

	[Fact]
	public void Traffic_spawns_in_the_lanes_faster_with_speed_and_is_removed_behind()
	{
		using var g = new Game();
		g.Race("FreeDrive");
		Assert.Equal(new[] { -4.5f, -1.5f, 1.5f, 4.5f }, Game.DH.Lane_X);
		// Taken before the car gathers speed; the spawn interval must drop by more than 1 as speed
		// rises.
		float slow = Game.DH.Inst_Time_Min;
		var seen = new HashSet<GameObject>();
		for (int i = 0; i < 20; i++)
		{
			g.Run("frames 15");
			// Destroyed cars stay in the set and test false through Unity's bool conversion, which
			// the last assertion relies on.
			seen.UnionWith(Engine.Objects.Where(o => o.tag == "Car_AI"));
		}
		Assert.True(Game.DH.Inst_Time_Min < slow - 1);
		Assert.True(seen.Count >= 3);
		Assert.All(seen.Where(c => c), c => Assert.Contains(c.transform.position.x, Game.DH.Lane_X));
		Assert.Contains(seen, c => !c);
	}

	[Fact]
	public void Traffic_brakes_for_what_is_ahead_changes_lane_only_when_clear_and_the_ambulance_flashes()
	{
		using var g = new Game();
		g.Race();
		// Traffic(lane, z) places a traffic car. Here rear starts 8 behind front in lane 0, and
		// beside sits level with last in the next lane.
		var rear = Game.Traffic(0, 1000);
		var front = Game.Traffic(0, 1008);
		var last = Game.Traffic(3, 1000);
		var beside = Game.Traffic(2, 1000);
		Game.Traffic(1, 1100, 2);
		g.Run("frames 20");
		Assert.Equal(Game.DH.Brakes_ON, rear.Brake_Lights.renderer.material.color);
		Assert.Equal(Game.DH.Brakes_OFF, front.Brake_Lights.renderer.material.color);
		// Rear must brake and fall back from front, opening the gap past its starting 8.
		Assert.True(front.transform.position.z - rear.transform.position.z > 8);

		// With beside alongside, lane 2 is occupied, so last may not start a turn.
		last.Check_For_Turn();
		Assert.False(last.Is_Turning);
		Object.Destroy(beside.gameObject);
		g.Run("frames 15");
		// Fifteen frames after beside is destroyed, lane 2 is clear and the check moves last into
		// it.
		last.Check_For_Turn();
		Assert.Equal(2, last.Current_Lane);
		var indicator = new HashSet<string>();
		var lights = new HashSet<string>();
		for (int i = 0; i < 40; i++)
		{
			g.Run("frames 1");
			indicator.Add(last.Indicator_Left.renderer.material.color.ToString());
			lights.Add(Engine.Objects.First(o => o.name == "Light_Red").renderer.material.color.ToString());
		}
		// Over 40 frames the indicator and the Light_Red object must each alternate between
		// exactly two colours.
		Assert.Equal(2, indicator.Count);
		Assert.Equal(2, lights.Count);
		// The lane change is under way: last is more than half a unit in from the lane 3 centre at
		// 4.5.
		Assert.True(last.transform.position.x < 4.5f - 0.5f);
	}

	[Fact]
	public void Horn_lights_up_sounds_and_moves_the_car_ahead_aside()
	{
		using var g = new Game();
		g.Race();
		var ahead = Game.Traffic(2, Game.Drive.transform.position.z + 15);
		// Holding space must add a front light and a horn sound parented to the camera, and push
		// the car 15 ahead from lane 2 into lane 1.
		g.Run("key space down", "frames 10");
		Assert.NotNull(Game.Find("Front_Light"));
		Assert.Same(Camera.main.transform, Game.Find("Horn_Sound(Clone)").transform.parent);
		Assert.Equal("Horn_Sound", Game.Find("Horn_Sound(Clone)").audio.played.name);
		Assert.True(ahead.Is_Turning);
		Assert.Equal(1, ahead.Current_Lane);
		g.Run("key space up", "frames 2");
		Assert.Null(Game.Find("Front_Light"));
		Assert.Null(Game.Find("Horn_Sound(Clone)"));

		g.Run("call Main Camera Start_Horn", "frames 2");
		Assert.NotNull(Game.Find("Horn_Sound(Clone)"));
		// After Stop_Horn and then lightOn the horn sound is still present; the test expects only
		// lightOff to remove both the light and the sound.
		g.Run("call Main Camera Stop_Horn", "frames 2", "call Player_Car lightOn", "frames 2");
		Assert.NotNull(Game.Find("Front_Light"));
		Assert.NotNull(Game.Find("Horn_Sound(Clone)"));
		g.Run("call Player_Car lightOff", "frames 2");
		Assert.Null(Game.Find("Front_Light"));
		Assert.Null(Game.Find("Horn_Sound(Clone)"));
	}

	[Fact]
	public void Road_blocks_and_initial_segments_move_ahead_as_the_player_passes()
	{
		using var g = new Game();
		g.Race();
		var blocks = Camera.main.GetComponent<Change_Road>().Road_Blocks;
		var first = Engine.Objects.First(o => o.name == "Environment1").transform;
		// Held under 40, where a touch of traffic is only a bump.
		for (int i = 0; i < 1000 && Game.Drive.transform.position.z < 2000; i++)
			g.Run(Game.Drive.Current_Speed > 34 ? "call Main Camera Apply_Brakes" : "call Main Camera Release_Brakes", "frames 5");
		float[] road = blocks.Select(b => b.position.z).OrderBy(z => z).ToArray();
		// The three blocks must end 100 apart, with the player inside the rearmost one.
		Assert.Equal(new[] { road[0], road[0] + 100, road[0] + 200 }, road);
		Assert.InRange(Game.Drive.transform.position.z, road[0], road[0] + 100);
		// Environment1 must have been moved to exactly 1953, and the initial road collider
		// switched to a trigger.
		Assert.Equal(1953f, first.position.z);
		Assert.True(Engine.Objects.First(o => o.name == "Inisialroad_collider1").GetComponent<Collider>().isTrigger);
	}
}
