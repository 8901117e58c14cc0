/*
 * Plays mission levels and free play after entering them from the menu, checking dialogs, mission
 * counters, timeScale, saved levels and printed ads and links. Mission seeds the saved level and
 * enters story mode. Kills are simulated with Damage calls on named animals, and frames commands
 * advance time. AssertCleared checks the clear sequence in one place: a delayed next-level dialog,
 * a paused game and exactly one ad. Output lengths taken before a step limit text searches to what
 * that step printed.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Mission play (GamePlay, scene 2) and free play (GamePlayFreeMode, scene 3), reached from the menu.</summary>
public class PlayTests : GameTest {

	/// <summary>
	/// One frame after loading lets the scene start, so its dialogs and texts are set before the
	/// given commands run.
	/// </summary>
	void Mission (int level, params string[] commands) {
		PlayerPrefs.SetInt ("Level", level);
		Play ("call meenu StroyMODE_Level", "frames");
		Run (commands);
	}

	/// <summary>
	/// The dialog must still be hidden when the target is met and shown 32 frames later, with play
	/// hidden and timeScale 0. The ad printed during that wait must not repeat in the next 5
	/// frames.
	/// </summary>
	void AssertCleared (int outputBefore) {
		Assert.False (Active ("GAmeNextr_d"));
		Run ("frames 32");
		Assert.True (Active ("GAmeNextr_d"));
		Assert.False (Active ("ui_gplay"));
		Assert.Equal (0, Time.timeScale);
		Assert.Contains ("unity ad shown", Output.Substring (outputBefore));
		int shown = Output.Length;
		Run ("frames 5");
		Assert.DoesNotContain ("unity ad shown", Output.Substring (shown));
	}

	[Fact]
	public void Level_start_shows_the_description_the_bought_skin_and_the_family () {
		PlayerPrefs.SetString ("thirdtiger", "two");
		PlayerPrefs.SetString ("ChildGranted", "True");
		PlayerPrefs.SetInt ("Level", 10);
		Play ("call meenu T_two", "call meenu StroyMODE_Level", "frames");
		Assert.True (Active ("Desc_dialog"));
		// Descriptions are indexed from zero, so level 10 shows entry 9.
		Assert.Equal (Get<GamePlay> ("GamePlay").descrption[9], Get<Text> ("desc_text").text);
		Assert.Equal ("T_two", Get<Renderer> ("Player").material.mainTexture.name);
		Assert.True (Active ("Family"));
		Assert.True (Active ("level2_up_misiion"));

		// The second start differs in level, family grant and chosen skin. T_three is not owned,
		// so the player keeps the original texture, and neither the family nor the level-2-up
		// object shows.
		PlayerPrefs.SetString ("ChildGranted", "False");
		PlayerPrefs.SetInt ("Level", 9);
		Play ("call meenu T_three", "call meenu StroyMODE_Level", "frames");
		Assert.Equal ("T_orig", Get<Renderer> ("Player").material.mainTexture.name);
		Assert.False (Active ("Family"));
		Assert.False (Active ("level2_up_misiion"));
	}

	[Fact]
	public void Start_mission_closes_the_description_and_starts_missions_from_level_two () {
		// Level 1 leaves _mission_ false after Start_mission and starts its counter at 0/2. At
		// level 3 the items appear only once Start_mission is called.
		Mission (1, "call GamePlay Start_mission", "frames");
		Assert.False (Active ("Desc_dialog"));
		Assert.False (Get<GamePlay> ("GamePlay")._mission_);
		Assert.Equal ("0/2", Get<Text> ("Level_mission").text);

		Mission (3, "frames");
		Assert.False (Active ("Level3_Items"));
		Run ("call GamePlay Start_mission", "frames");
		Assert.True (Active ("Level3_Items"));
		Assert.Equal ("0/2", Get<Text> ("Level_mission").text);
		Assert.Equal ("sheep", Get<Image> ("Level_Image").sprite.name);
	}

	[Fact]
	public void Meeting_every_target_opens_the_next_level_dialog_a_second_later () {
		// Damage 20 kills an animal, so two chickens make 2/2 at level 1.
		Mission (1, "call GamePlay Start_mission", "call chicken1 Damage 20", "call chicken2 Damage 20", "frames");
		Assert.Equal ("2/2", Get<Text> ("Level_mission").text);
		AssertCleared (0);

		Mission (2, "call GamePlay Start_mission", "call rabbit1 Damage 20", "frames");
		Assert.Equal ("1/2", Get<Text> ("Level_mission").text);
		Assert.Equal ("rabit", Get<Image> ("Level_Image").sprite.name);
		int before = Output.Length;
		Run ("call rabbit2 Damage 20", "frames");
		AssertCleared (before);

		// Set before the level starts, the rabbit counter of 4 survives the start: one kill then
		// reads 5/6. The chicken count may pass its target (3/2) here, and the level still clears
		// once the second rabbit makes 6/6.
		Emerald_Animal_AI.rabbit_counter = 4;
		Mission (9, "call GamePlay Start_mission", "call GamePlay Next", "call chicken1 Damage 20", "call chicken2 Damage 20", "call chicken3 Damage 20", "call rabbit1 Damage 20", "frames");
		Assert.Equal ("3/2", Get<Text> ("Level_mission").text);
		Assert.Equal ("5/6", Get<Text> ("Level_mission2").text);
		Assert.Equal ("rabit", Get<Image> ("Level_Image2").sprite.name);
		before = Output.Length;
		Run ("call rabbit2 Damage 20", "frames");
		AssertCleared (before);
	}

	[Fact]
	public void A_count_past_the_target_does_not_clear () {
		// Three rabbits against a target of 2 read 3/2, and even 40 frames, more than the 32 the
		// dialog needs, show no next-level dialog.
		Mission (2, "call GamePlay Start_mission", "call rabbit1 Damage 20", "call rabbit2 Damage 20", "call rabbit3 Damage 20", "frames 40");

		Assert.Equal ("3/2", Get<Text> ("Level_mission").text);
		Assert.False (Active ("GAmeNextr_d"));
	}

	[Fact]
	public void Next_saves_the_next_level_and_shows_its_description () {
		// After the clear, Next saves level 3 and shows description entry 2. It resumes play at
		// timeScale 1 and titles the quest 3.
		Mission (2, "call GamePlay Start_mission", "call rabbit1 Damage 20", "call rabbit2 Damage 20", "frames 40", "call GamePlay Next", "frames");

		Assert.Equal (3, PlayerPrefs.GetInt ("Level"));
		Assert.True (Active ("Desc_dialog"));
		Assert.Equal (Get<GamePlay> ("GamePlay").descrption[2], Get<Text> ("desc_text").text);
		Assert.False (Active ("GAmeNextr_d"));
		Assert.True (Active ("ui_gplay"));
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("QUEST :3", Get<Text> ("Quest_title").text);
	}

	[Fact]
	public void No_health_stamina_or_food_fails_the_level () {
		// Health 0 fails the level within two frames. A second start shows that a saved hunger of
		// 0 fails it too.
		Mission (1, "set Player Player_health 0", "frames 2");
		Assert.True (Active ("GAmeFail_d"));
		Assert.False (Active ("ui_gplay"));
		Assert.Equal (0, Time.timeScale);

		Mission (1, "frames");
		Assert.False (Active ("GAmeFail_d"));
		PlayerPrefs.SetFloat ("hungry", 0);
		Run ("frames 2");
		Assert.True (Active ("GAmeFail_d"));
	}

	[Fact]
	public void Pause_resume_restart_and_menu () {
		// This first pause shows no ad in five frames, while the second pause below does.
		Mission (1, "call GamePlay Pause_Game", "frames");
		Assert.True (Active ("GAmePause_d"));
		Assert.False (Active ("ui_gplay"));
		Assert.Equal (0, Time.timeScale);
		int before = Output.Length;
		Run ("frames 5");
		Assert.DoesNotContain ("unity ad shown", Output.Substring (before));
		Run ("call GamePlay Reesume", "frames");
		Assert.False (Active ("GAmePause_d"));
		Assert.True (Active ("ui_gplay"));
		Assert.Equal (1, Time.timeScale);

		before = Output.Length;
		Run ("call GamePlay Pause_Game", "frames");
		Assert.Contains ("unity ad shown", Output.Substring (before));
		// Restart reloads scene 2 at full speed. After Goto_menu the last printed load is still
		// scene 2, and only Menu brings the loaded level to 0.
		Run ("call GamePlay Restart");
		Assert.Equal (1, Time.timeScale);
		Assert.EndsWith ("loaded scene 2\n", Output.Replace ("\r", ""));
		Run ("frames", "call GamePlay Goto_menu");
		Assert.EndsWith ("loaded scene 2\n", Output.Replace ("\r", ""));
		Run ("frames", "call GamePlay Menu");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void Help_closes_itself_and_the_screen_buttons_show_and_hide () {
		// Help stays open at 80 frames and has closed by 100. The button sound is the clip named
		// audioClip_btn.
		Mission (1, "call GamePlay Info", "frames 80");
		Assert.True (Active ("Help_dialog"));
		Assert.Equal ("audioClip_btn", Get<AudioSource> ("audioSource_btn").clip.name);
		Run ("frames 20");
		Assert.False (Active ("Help_dialog"));

		string[] buttons = { "Settings", "back", "Click_To_Status", "Back_to_Gplay", "GOTo_Settings", "fog" };
		// Whether play is shown after each button in turn, in the given order.
		bool[] playing = { false, true, false, true, false, false };
		for (int i = 0; i < buttons.Length; i++) {
			Run ("call GamePlay " + buttons[i]);
			Assert.Equal (playing[i], Active ("ui_gplay"));
		}
		// StatusGame also closes a help dialog that is open.
		Run ("call GamePlay Info", "call GamePlay StatusGame");
		Assert.False (Active ("Help_dialog"));
	}

	[Fact]
	public void Game_links_print_their_addresses_on_both_screens () {
		Mission (1, "call GamePlay Duck_hunting", "call GamePlay croc_sim");
		Play ("call meenu FREE_Mode_Level", "frames", "call GamePlayFreeMode Duck_hunting", "call GamePlayFreeMode croc_sim");

		string links = "open URL " + Scenes.BirdsUrl + "\nopen URL " + Scenes.CrocUrl + "\n";
		// Split yields one more part than there are matches, so two printed link pairs give three
		// parts: one pair from mission play and one from free play.
		Assert.Equal (2, Output.Replace ("\r", "").Split (links).Length - 1);
	}

	[Fact]
	public void Free_play_shows_scores_pauses_and_fails () {
		PlayerPrefs.SetInt ("score", 250);
		Play ("call meenu FREE_Mode_Level", "frames");
		// The free-play label shows the saved score of 250.
		Assert.Equal ("Scores: 250", Get<Text> ("scores_text").text);
		Assert.True (Active ("ui_gplay"));
		Assert.False (Active ("GAmePause_d"));
		Assert.False (Active ("GAmeFail_d"));

		Run ("call GamePlayFreeMode Pause_Game", "frames");
		Assert.True (Active ("GAmePause_d"));
		Assert.Equal (0, Time.timeScale);
		Run ("call GamePlayFreeMode Reesume");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Active ("GAmePause_d"));
		Run ("call GamePlayFreeMode back", "call GamePlayFreeMode Back_to_Gplay");
		Assert.True (Active ("ui_gplay"));

		// Restart reloads free play, and Goto_menu leaves the loaded level at 3. Only Menu returns
		// to scene 0.
		Run ("call GamePlayFreeMode Restart", "frames", "call GamePlayFreeMode Goto_menu");
		Assert.Equal (3, Application.loadedLevel);
		Run ("frames", "set Player Player_health 0", "frames");
		Assert.True (Active ("GAmeFail_d"));
		Assert.False (Active ("ui_gplay"));
		Assert.Equal (0, Time.timeScale);
		Run ("call GamePlayFreeMode Menu");
		Assert.Equal (0, Application.loadedLevel);
	}
}
