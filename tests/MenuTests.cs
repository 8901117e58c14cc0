/*
 * Drives the menu scene through the host's text commands, then checks saved PlayerPrefs, shown
 * texts, active panels and printed output. Most tests seed PlayerPrefs, start at the menu with
 * Play and give call and frames commands. The frames commands let work that waits for a later
 * frame finish before the asserts run. Point totals are traced through skin purchases, the family
 * purchase and the 500-point rewarded video. Printed lines show ads, opened links, scene loads and
 * quitting.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>What a player does in the menu (scene 0, meenu), given to the host as commands.</summary>
public class MenuTests : GameTest {

	[Fact]
	public void Opening_saves_level_one_and_shows_the_menu_and_points () {
		// The seeded 700 must reach both score labels, one with a prefix and one as the bare
		// number.
		PlayerPrefs.SetInt ("score", 700);
		Play ();

		Assert.Equal (1, PlayerPrefs.GetInt ("Level"));
		Assert.Contains (Get<Text> ("loading_text").text, Get<meenu> ("meenu").biomes);
		foreach (string dialog in new[] { "Quit_Dialog", "Story_Mode_Dialog", "Family_dialog", "Sking_Dialog", "Loading_Pannel", "title_locker" }) {
			Assert.False (Active (dialog), dialog);
		}
		Assert.True (Active ("menu_pannel"));
		Assert.Equal ("Your Points: 700", Get<Text> ("score_text").text);
		Assert.Equal ("700", Get<Text> ("score_text2").text);
	}

	[Fact]
	public void Opening_keeps_a_saved_level () {
		// A saved level of 4 must survive the menu's start, which writes 1 only when nothing is
		// saved.
		PlayerPrefs.SetInt ("Level", 4);
		Play ();

		Assert.Equal (4, PlayerPrefs.GetInt ("Level"));
	}

	[Fact]
	public void A_rewarded_video_adds_500_points () {
		// 20 + 500 = 520; the frames command lets the reward arrive before the checks.
		PlayerPrefs.SetInt ("score", 20);
		Play ("call meenu ShowRewardedAd_coins", "frames");

		Assert.Equal (520, PlayerPrefs.GetInt ("score"));
		Assert.Equal ("Your Points: 520", Get<Text> ("score_text").text);
	}

	[Fact]
	public void Buying_skins_takes_the_price_once_and_only_with_enough_points () {
		// The three purchases together must use up exactly 6000, leaving 0.
		PlayerPrefs.SetInt ("score", 6000);
		Play ("call meenu get_one", "call meenu get_two", "call meenu get_three");

		Assert.Equal (0, PlayerPrefs.GetInt ("score"));
		Assert.Equal ("one", PlayerPrefs.GetString ("secoundtiger"));
		Assert.Equal ("two", PlayerPrefs.GetString ("thirdtiger"));
		Assert.Equal ("three", PlayerPrefs.GetString ("fourthtiger"));
		Assert.False (Active ("title_locker"));

		// 3999 is one point short of the fourth skin's price of 4000, so the locker opens with the
		// price, nothing is saved and no points are taken.
		PlayerPrefs.SetInt ("score", 3999);
		Run ("call meenu get_four");
		Assert.Equal ("4000", Get<Text> ("Req_score_text2").text);
		Assert.True (Active ("title_locker"));
		Assert.True (Active ("getTig4"));
		Assert.Equal ("", PlayerPrefs.GetString ("fifthtiger"));
		Assert.Equal (3999, PlayerPrefs.GetInt ("score"));

		// A skin already owned costs nothing again, and its preview clears the price text.
		Run ("call meenu get_one");
		Assert.Equal (3999, PlayerPrefs.GetInt ("score"));
		Assert.Equal ("", Get<Text> ("Req_score_text2").text);
	}

	[Fact]
	public void Previewing_a_skin_shows_its_texture_and_the_lock_of_a_locked_one () {
		// Saving thirdtiger as "two" marks the skin previewed by T_two as owned, so its price text
		// is empty. The original is free as well, and only the other three show a price and the
		// locker.
		PlayerPrefs.SetString ("thirdtiger", "two");
		Play ();
		string[] previews = { "Orignal", "T_One", "T_two", "T_three", "T_four" };
		string[] textures = { "orig", "one", "two", "three", "four" };
		string[] prices = { "", "1000", "", "3000", "4000" };

		for (int skin = 0; skin < previews.Length; skin++) {
			Run ("call meenu " + previews[skin]);
			Assert.Equal (textures[skin], Get<Renderer> ("PlayerMesh").material.mainTexture.name);
			Assert.Equal (skin, meenu.texture_counter);
			Assert.Equal (prices[skin], Get<Text> ("Req_score_text2").text);
			Assert.Equal (prices[skin] != "", Active ("title_locker"));
		}
	}

	[Fact]
	public void Adding_the_family_member_needs_the_family_price () {
		// 1499 is too little, so nothing is granted.
		PlayerPrefs.SetInt ("score", 1499);
		Play ("call meenu ADD_CHILD");
		Assert.Equal ("", PlayerPrefs.GetString ("ChildGranted"));
		Assert.True (Active ("add_familt_btn"));

		// The video lifts the score to 1999, enough to add the member. The score stays 1999
		// afterwards, so this purchase only needs the points and takes none.
		Run ("call meenu ShowRewardedAd_coins", "call meenu ADD_CHILD");
		Assert.Equal ("True", PlayerPrefs.GetString ("ChildGranted"));
		Assert.Equal ("Family Added", Get<Text> ("InfoSale").text);
		Assert.False (Active ("add_familt_btn"));
		Assert.Equal (1999, PlayerPrefs.GetInt ("score"));

		// A fresh start reads the saved ChildGranted and reports the family as complete.
		Play ();
		Assert.Equal ("Family Completed", Get<Text> ("InfoSale").text);
	}

	[Fact]
	public void Dialogs_open_and_close () {
		Play ("frames 100");
		// After 100 frames this is the full story text. Reopening the dialog and running one frame
		// must show a shorter prefix of it, so the text builds up over frames.
		string story = Get<Text> ("Story_text").text;
		string[,] pairs = {
			{ "Family_members", "close_Family_members", "Family_dialog" },
			{ "Stroy_members", "close_Stroy_members", "Sking_Dialog" },
			{ "START_CLICK", "close_START_CLICK", "Story_Mode_Dialog" },
		};
		for (int i = 0; i < pairs.GetLength (0); i++) {
			Run ("call meenu " + pairs[i, 0], "frames");
			Assert.True (Active (pairs[i, 2]), pairs[i, 2]);
			Assert.False (Active ("menu_pannel"));
			Run ("call meenu " + pairs[i, 1], "frames");
			Assert.False (Active (pairs[i, 2]), pairs[i, 2]);
			Assert.True (Active ("menu_pannel"));
		}
		Run ("call meenu Stroy_members", "frames");
		Assert.True (Get<Text> ("Story_text").text.Length < story.Length);
		Assert.StartsWith (Get<Text> ("Story_text").text, story);
		Run ("call meenu close_Stroy_members");

		Run ("call meenu ExitGame", "frames");
		Assert.True (Active ("Quit_Dialog"));
		Run ("call meenu Quit_No", "frames");
		Assert.False (Active ("Quit_Dialog"));
		Assert.Contains ("HandleInterstitialOpened event received", Output);
		Assert.Contains ("HandleInterstitialClosed event received", Output);
	}

	[Fact]
	public void Quit_yes_ends_the_game_and_saves () {
		// Standard input feeds Program.Main three commands. Deleting the file first keeps an older
		// save from satisfying the check. The in-memory prefs start empty, so the single ad before
		// quitting saves 500, and the output must end with the quit line.
		Console.SetIn (new StringReader ("call meenu ShowRewardedAd_coins\ncall meenu Quit_yes\ncall meenu ShowRewardedAd_coins\n"));
		File.Delete ("PlayerPrefs.txt");
		Program.Main ();

		Assert.EndsWith ("quit" + Environment.NewLine, Output);
		Assert.Contains ("score\tint\t500", File.ReadAllText ("PlayerPrefs.txt"));
	}

	[Fact]
	public void Starting_play_shows_the_loading_panel_and_loads_the_scene () {
		string[] starts = { "sTART_GAME", "StroyMODE_Level", "FREE_Mode_Level" };
		for (int scene = 1; scene <= 3; scene++) {
			Play ();
			// The panel is looked up before the call, so the check reads the menu's own panel
			// after the scene has loaded.
			GameObject loading = Get ("Loading_Pannel");
			Run ("call meenu " + starts[scene - 1]);
			Assert.True (loading.activeSelf);
			Assert.Equal (scene, Application.loadedLevel);
			Assert.EndsWith ("loaded scene " + scene + Environment.NewLine, Output);
		}
	}

	[Fact]
	public void Links_print_their_addresses () {
		Play ("call meenu Privacy_policy", "call meenu MoreGames", "call meenu Duck_hunting", "call meenu croc_sim");

		Assert.Contains ("open URL https://privacy.example/p/privacy-policy.html", Output);
		Assert.Contains ("open URL https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en", Output);
		Assert.Contains ("open URL " + Scenes.BirdsUrl, Output);
		Assert.Contains ("open URL " + Scenes.CrocUrl, Output);
	}

	[Fact]
	public void Ads_show_and_report_what_happened () {
		Play ();
		Assert.Contains ("HandleInterstitialLoaded event received", Output);
		// Only output printed after this length is searched, so the ad must come from the help
		// call.
		int before = Output.Length;
		Run ("call meenu help");
		Assert.Contains ("unity ad shown", Output.Substring (before));

		// Reloading the menu and blanking the id before its first frame makes that frame's ad
		// request fail with the no-id message.
		PlayerLoop.Load (0);
		Get<meenu> ("meenu").interstialID = "";
		PlayerLoop.Frame ();
		Assert.Contains ("HandleInterstitialFailedToLoad event received with message: no ad unit id was given", Output);
	}
}
