/*
 * Builds a scene's objects in code whenever the player loop asks for a scene index. Index 0 gets
 * the menu, 3 gets free play, and every other index gets the mission scene. Both play scenes call
 * World, which makes the player, a family member, camera, gate, eat button and seventy prey, then
 * hands the family object to the screen script. Each builder sets its own values before calling
 * Fill, so Fill creates only the fields left unset. Objects join the scene as they are
 * constructed, so creation order is their order in PlayerLoop.Objects and the order of their Start
 * calls.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// The four scenes of the build order, made in code: what Unity's scene files would hold. 0 is the
/// menu, 1 and 2 mission play, 3 free play. A screen script's unassigned public references are
/// filled with new objects and assets named after the field.
/// </summary>
public static class Scenes {

	public const string CrocUrl = "https://games.example/crocodile-simulator";
	public const string BirdsUrl = "https://games.example/duck-hunting";
	/// <summary>
	/// Each kind makes ten animals named after it, from "chicken1" to "chicken10" and so on.
	/// </summary>
	static readonly string[] kinds = { "chicken", "rabbit", "sheep", "pig", "gazelle", "rhino", "elephant" };

	public static void Build (int index) {
		if (index == 0) {
			Menu ();
		} else if (index == 3) {
			GamePlayFreeMode free = new GameObject ("GamePlayFreeMode").AddComponent<GamePlayFreeMode> ();
			free.url_Swatshooting = CrocUrl;
			free.url_Birds = BirdsUrl;
			// World runs before Fill, so add_family is already set and Fill keeps it.
			free.add_family = World ();
			Fill (free);
		} else {
			Missions ();
		}
	}

	static void Menu () {
		meenu menu = new GameObject ("meenu").AddComponent<meenu> ();
		menu.Require_point_TG1 = 1000;
		menu.Require_point_TG2 = 2000;
		menu.Require_point_TG3 = 3000;
		menu.Require_point_TG4 = 4000;
		menu.Require_point = 1500;
		menu.biomes = new[] { "Entering the savanna", "Entering the jungle", "Entering the snowy hills" };
		menu.AppID = "menu-app";
		menu.interstialID = "menu-interstitial";
		menu.url_Swatshooting = CrocUrl;
		menu.url_Birds = BirdsUrl;
		Text story = new GameObject ("Story_text").AddComponent<Text> ();
		story.text = "The old leader is gone. Hunt, feed your family and keep the pride alive.";
		// TypeWriting's Start, at the first frame, takes this text as the story it types out.
		story.gameObject.AddComponent<TypeWriting> ();
		menu.PlayerMesh = new GameObject ("PlayerMesh");
		menu.PlayerMesh.AddComponent<Renderer> ();
		Fill (menu);
	}

	static void Missions () {
		GamePlay play = new GameObject ("GamePlay").AddComponent<GamePlay> ();
		// Element level - 1 holds each level's text, so level 1 is element 0.
		play.descrption = new string[15];
		for (int level = 1; level <= 15; level++) {
			play.descrption[level - 1] = "Mission " + level + ": hunt the prey shown, with your family.";
		}
		play.url_Swatshooting = CrocUrl;
		play.url_Birds = BirdsUrl;
		play.Level_Image = new GameObject ("Level_Image");
		play.Level_Image.AddComponent<Image> ();
		play.Level_Image2 = new GameObject ("Level_Image2");
		play.Level_Image2.AddComponent<Image> ();
		play.interstialID = "play-interstitial";
		play.add_family = World ();
		// World has just made "Player" in this scene, so Find returns it.
		play.PlayerMesh = PlayerLoop.Find ("Player");
		Fill (play);
	}

	/// <summary>The player, its family member, the camera, the gate, the eat button and the prey; returns the family member.</summary>
	static GameObject World () {
		GameObject player = new GameObject ("Player");
		player.AddComponent<Renderer> ();
		Animation moves = player.AddComponent<Animation> ();
		Clip (moves, "Attack", 1);
		Clip (moves, "Attack Paw", 1);
		CharacterControls controls = player.AddComponent<CharacterControls> ();
		player.AddComponent<playHealth> ();
		EnemyTrig trig = player.AddComponent<EnemyTrig> ();
		BoxCollider reach = player.AddComponent<BoxCollider> ();
		// The box is centred on the player and reaches 4 units out in x and z and 1 unit in y.
		// Prey overlapping it reaches EnemyTrig through OnTriggerEnter.
		reach.size = new Vector3 (8, 2, 8);
		reach.isTrigger = true;
		eatingRayCaster eating = player.AddComponent<eatingRayCaster> ();
		eating.RayCastPoint = player.transform;
		// -1 sets every bit, so Physics.Raycast's layer test passes for objects on any layer.
		eating.layermsk = -1;
		eating.eat_slidr = new GameObject ("eat_slidr");

		GameObject family = new GameObject ("Family");
		family.transform.position = new Vector3 (-3, 0, -3);
		FollowLead lead = family.AddComponent<FollowLead> ();
		lead.anim = family.AddComponent<Animation> ();
		// A clip of length 1 stops after one second at speed 1, while the length-0 clips below
		// play until stopped.
		lead.attack = Clip (lead.anim, "attack", 1);
		lead.walk = Clip (lead.anim, "walk", 0);
		lead.run = Clip (lead.anim, "run", 0);
		lead.idle = Clip (lead.anim, "idle", 0);
		lead.agent = family.AddComponent<NavMeshAgent> ();
		lead.enmtrg = trig;
		lead.controll = controls;
		lead.leadingplayer = family;
		lead.player = player.transform;
		lead.followingpos_x = 2;
		lead.followingpos_z = 3;
		lead.child_idle_distnce = 3;
		lead.child_Attacking_distnce = 2;

		new GameObject ("Camera").AddComponent<cameracontrol> ().target = player.transform;

		GameObject gate = new GameObject ("Gate");
		gate.transform.position = new Vector3 (0, 0, 30);
		gate.tag = "Gate";
		gate.AddComponent<BoxCollider> ().size = new Vector3 (6, 4, 1);
		gatescrip opening = gate.AddComponent<gatescrip> ();
		opening.Player = player;
		// Fill must run before the next three lines, because it is what creates those objects.
		Fill (opening);
		opening.NewOrignal.SetActive (false);
		opening.male_panther_origanl.SetActive (false);
		opening.male_panther_origanl_black.SetActive (false);

		new GameObject ("EatButton").AddComponent<ButtonLongPress> ();

		for (int k = 0; k < kinds.Length; k++) {
			for (int i = 1; i <= 10; i++) {
				GameObject animal = new GameObject (kinds[k] + i);
				// Animals stand 6 units apart: x runs from -24 for i = 1 to 30 for i = 10, and z
				// from -15 for chickens to -51 for elephants.
				animal.transform.position = new Vector3 (6 * i - 30, 0, -15 - 6 * k);
				animal.AddComponent<BoxCollider> ();
				Rigidbody body = animal.AddComponent<Rigidbody> ();
				body.isKinematic = true;
				body.useGravity = false;
				// The kind string must match a case in Emerald_Animal_AI.Damage for its kills to
				// be counted.
				animal.AddComponent<Emerald_Animal_AI> ().kind = kinds[k];
			}
		}
		return family;
	}

	static AnimationClip Clip (Animation animation, string name, float length) {
		AnimationClip clip = new AnimationClip { name = name, length = length };
		// Clips are keyed by name, so adding a second clip under the same name replaces the first.
		animation.AddClip (clip, name);
		return clip;
	}

	/// <summary>Each unassigned public GameObject, component or asset field gets a new one named after the field.</summary>
	static void Fill (MonoBehaviour script) {
		foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			Type type = field.FieldType;
			// A value-type field is never null, so it is always skipped here, as is any field
			// already set.
			if (field.GetValue (script) != null) {
				continue;
			} else if (type == typeof (GameObject)) {
				field.SetValue (script, new GameObject (field.Name));
			} else if (typeof (Component).IsAssignableFrom (type)) {
				// The new component goes on a GameObject of its own, named after the field.
				field.SetValue (script, new GameObject (field.Name).AddComponent (type));
			} else if (typeof (UnityEngine.Object).IsAssignableFrom (type)) {
				// Fields of other reference types, such as strings and arrays, are left null.
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance (type);
				asset.name = field.Name;
				field.SetValue (script, asset);
			}
		}
	}
}
