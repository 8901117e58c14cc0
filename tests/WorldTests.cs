/*
 * Checks how the world reacts in mission level 2 with the family member granted. World starts that
 * level and its mission, then gives commands that place objects, set fields and axes, and advance
 * frames. Positions, animations, tags, colliders and counters are read back. The family member's
 * movement, walking, hunting and biting, the orbit camera's angles and zoom limits, eating a
 * carcass by holding a button, and opening the gate by attacking are each traced over counted
 * frames.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The world in play: the family member, the orbit camera, eating and the gate.</summary>
public class WorldTests : GameTest {

	void World (params string[] commands) {
		PlayerPrefs.SetString ("ChildGranted", "True");
		PlayerPrefs.SetInt ("Level", 2);
		Play ("call meenu StroyMODE_Level", "call GamePlay Start_mission", "frames");
		Run (commands);
	}

	static Vector3 Position (string name) {
		return Get (name).transform.position;
	}

	[Fact]
	public void The_family_member_walks_runs_and_idles_beside_the_player () {
		World ("move Player 10 0 10");
		Vector3 from = Position ("Family");
		Animation moves = Get<Animation> ("Family");
		Run ("frames");
		// One frame covers 4 times the step while walking and 7 times while running. With
		// deltaTime equal to PlayerLoop.Step, these are speeds of 4 and 7.
		Assert.Equal (4 * PlayerLoop.Step, Vector3.Distance (from, Position ("Family")), 3);
		Assert.True (moves.IsPlaying ("walk"));

		from = Position ("Family");
		Run ("set Player _running true", "frames");
		Assert.Equal (7 * PlayerLoop.Step, Vector3.Distance (from, Position ("Family")), 3);
		Assert.True (moves.IsPlaying ("run"));

		Run ("frames 150");
		// After 150 frames the member rests at (12, 0, 7), offset (2, 0, -3) from the player at
		// (10, 0, 10).
		Assert.Equal (new Vector3 (12, 0, 7).ToString (), Position ("Family").ToString ());

		Run ("move Player 11 0 6", "frames 2");
		// With the player moved to (11, 0, 6), about 1.4 away, the member stays put and idles.
		Assert.Equal (new Vector3 (12, 0, 7).ToString (), Position ("Family").ToString ());
		Assert.True (moves.IsPlaying ("idle"));
		Assert.False (moves.IsPlaying ("run"));
	}

	[Fact]
	public void The_family_member_hunts_the_prey_near_the_player () {
		World ("move Player 0 0 -20", "frames");
		// Standing at (0, 0, -20) puts rabbit5 in the player's trigger, and it becomes the prey.
		Assert.True (EnemyTrig.isPlayer_trig);
		Assert.Equal ("rabbit5", Get<EnemyTrig> ("Player").GetPos ().name);

		Vector3 from = Position ("Family");
		Run ("set Player _running true", "frames");
		Vector3 step = Position ("Family") - from, aim = new Vector3 (1, 0, -21) - from;
		// The member must head straight for (1, 0, -21): the unit vectors of its step and its aim
		// have to match.
		Assert.Equal (0, Vector3.Distance (step * (1 / step.magnitude), aim * (1 / aim.magnitude)), 3);

		Emerald_Animal_AI rabbit = Get<Emerald_Animal_AI> ("rabbit5");
		Animation moves = Get<Animation> ("Family");
		for (int frame = 0; frame < 600 && !moves.IsPlaying ("attack"); frame++) {
			Run ("frames");
		}
		Assert.True (Vector3.Distance (Position ("Family"), Position ("rabbit5")) <= 2);
		int bite = 0;
		for (; bite < 90 && rabbit.health == 20; bite++) {
			Run ("frames");
		}
		// A bite takes 9 of the rabbit's 20 health. It lands 30 to 34 frames after the attack
		// animation starts.
		Assert.Equal (11, rabbit.health);
		Assert.InRange (bite, 30, 34);

		Run ("frames 3");
		Assert.Equal ("died", Get ("rabbit5").tag);
		Assert.Equal (1, Emerald_Animal_AI.rabbit_counter);
		Assert.Equal ("1/2", Get<Text> ("Level_mission").text);

		from = Position ("Family");
		// Once the prey is dead, the member stands still for 30 frames.
		Run ("frames 30");
		Assert.Equal (from.ToString (), Position ("Family").ToString ());
	}

	[Fact]
	public void The_camera_orbits_zooms_and_pulls_in_before_a_box () {
		World ("move chicken1 0 0 -4", "frames");
		// With chicken1 four units behind the player, the camera sits at (0, 0, -3.5), pulled in
		// before it.
		Assert.Equal (new Vector3 (0, 0, -3.5f).ToString (), Position ("Camera").ToString ());

		// With chicken1 moved away and the distance set to 5, one frame of Mouse X at 1 turns the
		// camera 12 degrees about the vertical axis.
		Run ("move chicken1 -90 0 -90", "set Camera distance 5", "axis Mouse X 1", "frames");
		Assert.Equal (5, Vector3.Distance (Position ("Camera"), Position ("Player")), 3);
		Assert.Equal (12, Get ("Camera").transform.eulerAngles.y, 3);
		Assert.True (Position ("Camera").x < 0);

		Run ("axis Mouse X 0", "axis Mouse Y -1", "frames 50");
		// Pitch stops at 80 after 50 frames of downward input and at -20 after 100 frames of
		// upward input.
		Assert.Equal (80, Get ("Camera").transform.eulerAngles.x);
		Run ("axis Mouse Y 1", "frames 100");
		Assert.Equal (-20, Get ("Camera").transform.eulerAngles.x);

		Run ("axis Mouse 1", "frames");
		// Zoom stops at 0.5 after one frame of input 1 and at 15 after ten frames of input -1.
		Assert.Equal (0.5f, Get<cameracontrol> ("Camera").distance);
		Run ("axis Mouse -1", "frames 10");
		Assert.Equal (15, Get<cameracontrol> ("Camera").distance);
	}

	[Fact]
	public void Holding_the_eat_button_eats_a_dead_animal_ahead () {
		World ("move Player 0 0 -26", "frames");
		Assert.False (Active ("eat_slidr"));

		Run ("call rabbit5 Damage 20", "frames");
		Assert.True (Active ("eat_slidr"));

		// After 20 frames of holding, the carcass is still solid. By 35 frames its collider is
		// off, it falls under gravity, the slider hides and the press time has been reset below
		// 0.5.
		Run ("call EatButton OnPointerDown", "frames 20");
		Assert.True (Get<BoxCollider> ("rabbit5").enabled);
		Run ("frames 15");
		Assert.False (Get<BoxCollider> ("rabbit5").enabled);
		Assert.False (Get<Rigidbody> ("rabbit5").isKinematic);
		Assert.True (Get<Rigidbody> ("rabbit5").useGravity);
		Assert.False (Active ("eat_slidr"));
		Assert.True (ButtonLongPress.newtimePressStarted < 0.5f);

		Run ("call EatButton OnPointerUp", "frames 31");
		// Some frames after release, the carcass is destroyed, so its name no longer finds an
		// object.
		Assert.Null (Get ("rabbit5"));
	}

	[Fact]
	public void Attacking_at_the_gate_opens_it () {
		string[] closed = { "gateOrignal", "male_panther_dummy", "male_panther_dummy2_black" };
		string[] open = { "NewOrignal", "male_panther_origanl", "male_panther_origanl_black" };
		// The first attack is made at z 27, before walking to 29, and leaves the gate closed. The
		// Attack Paw call at 29 opens it, swapping the closed objects for the open ones and
		// untagging the gate.
		World ("move Player 0 0 27", "call Player Play Attack", "frames 40", "move Player 0 0 29", "frames");
		Assert.Equal ("Gate", Get ("Gate").tag);
		Assert.All (closed, name => Assert.True (Active (name)));
		Assert.All (open, name => Assert.False (Active (name)));

		Run ("call Player Play Attack Paw", "frames");
		Assert.Equal ("Untagged", Get ("Gate").tag);
		Assert.All (closed, name => Assert.False (Active (name)));
		Assert.All (open, name => Assert.True (Active (name)));
	}
}
