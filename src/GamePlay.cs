/*
 * Runs the level-based mission HUD. When a scene starts, it reads the saved level, unlock keys and
 * consent flag from PlayerPrefs. From these it picks the player texture, the mission panels and
 * the description dialog, and it builds and loads a Google interstitial. Each frame, Update
 * compares static kill counters on Emerald_Animal_AI against per-level targets held on the L*
 * classes, then sets levelCleared or levelFail and shows the next-level or fail dialog with a
 * Unity or Google ad. Button handlers toggle the HUD, pause and resume through Time.timeScale, and
 * advance, restart or leave the level; the saved "Level" key drives all of it, so Next changes
 * level without reloading the scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using GoogleMobileAds;
using UnityEngine.Advertisements;
public class GamePlay : MonoBehaviour {
	public Texture T_orig;
	public Texture T_one;
	public Texture T_two;
	public Texture T_three;
	public Texture T_four;
	public GameObject PlayerMesh;
	/// <summary>
	/// Created and loaded in Start, shown on a clear, a fail or a pause, and requested again by
	/// HandleInterstitialClosed after each close.
	/// </summary>
	GoogleMobileAds.Api.InterstitialAd interstitial;
	public string interstialID;
	public GameObject add_family;
	public Text Quest_title;
	public string url_Swatshooting;
	public string url_Birds;
	
	/// <summary>
	/// Opens the link set in the inspector; croc_sim does the same with url_Swatshooting.
	/// </summary>
	public void Duck_hunting()
	{
		Application.OpenURL(url_Birds);
	}
	public void croc_sim()
	{
		Application.OpenURL(url_Swatshooting);
	}
	/// <summary>
	/// Back_to_Gplay and GOTo_Settings only toggle the in-game HUD and leave every other dialog as
	/// it is.
	/// </summary>
	public void Back_to_Gplay()
	{
		ui_gplay.SetActive(true);
	}
	public void GOTo_Settings()
	{
		ui_gplay.SetActive(false);
	}
	public Texture one ;
	public Texture two ;
	public Texture three ;
	public Texture four ;
	public Texture five ;
	public Texture six ;
	public Texture seven;
	public Texture eight ;
	public Texture nine ;
	public void changeTexture()
	{
		
	}
	public void Information()
	{
		
		
	}
	public void moreGames()
	{
	}
	public AudioSource audioSource_btn;
	public AudioClip audioClip_btn;
	/// <summary>
	/// Assigns the click clip before each play, replacing any clip set on the source elsewhere;
	/// most button handlers below call this first.
	/// </summary>
	public void playClip(){
		audioSource_btn.clip= audioClip_btn;
		audioSource_btn.Play ();
	}
	/// <summary>
	/// Static, so it is shared by every GamePlay and readable from other classes. It is set when a
	/// level clears and reset by Start and Next, and the two-target checks in Update use it so that
	/// a clear fires only once.
	/// </summary>
	public static bool isKilled;
	public GameObject Desc_dialog;
	/// <summary>
	/// Indexed by level minus one: level 1 uses entry 0 and level 15 uses entry 14, so the array
	/// needs 15 entries to cover every level that Start and Next describe.
	/// </summary>
	public string [] descrption;
	public Text desc_text;
	public GameObject Help_dialog;

	public GameObject Level1_Items, Level2_Items, Level3_Items;
	public GameObject Level4_Items, Level5_Items, Level6_Items;

	public GameObject Level7_Items, Level8_Items, Level9_Items;
	public GameObject Level10_Items, Level11_Items, Level12_Items;
	public GameObject Level13_Items, Level14_Items, Level15_Items;
	public GameObject level2_up_misiion;
	/// <summary>
	/// Gates the mission checks in Update: level 1 runs only while this is false, and levels 2 to
	/// 15 only while it is true. Start_mission sets it for levels other than 1, and neither Start
	/// nor Next clears it.
	/// </summary>
	public bool _mission_;
	public Text Level_mission;
	public Text Level_mission2;
	public GameObject Level_Image;
	public GameObject Level_Image2;
	public Sprite chicken, Pig, elephant, tiger, cheetah, gazelle, rhino, lion,sheep, rabit, phinsorious;

	public GameObject Panther_change_source;

	/// <summary>
	/// Hides the HUD only and leaves the help dialog as it is.
	/// </summary>
	public void Click_To_Status()
	{
		playClip ();
		ui_gplay.SetActive(false);
	}
	public void Settings()
	{
		playClip ();
		ui_gplay.SetActive(false);
		Help_dialog.SetActive (false);
	}
	public void back(){
		playClip ();
		ui_gplay.SetActive(true);

		
	}
	/// <summary>
	/// Closes the help dialog; Info schedules this three seconds after it opens the dialog.
	/// </summary>
	void DelayOnittt(){
		Help_dialog.SetActive (false);
	}
	public void Info(){
		playClip ();
		Help_dialog.SetActive (true);
		Invoke("DelayOnittt", 3f);
		
		
	}
	public void StatusGame(){
		playClip ();
		Help_dialog.SetActive(false);
		
	}
	
	/// <summary>
	/// Reloads the active scene, so Start runs again and rebuilds all state from PlayerPrefs; it
	/// does not go to scene 0 the way Menu does.
	/// </summary>
	public void Goto_menu()
	{
		Application.LoadLevel(Application.loadedLevel);
		
	}
	/// <summary>
	/// Closes the description dialog. For any saved level other than 1 it also sets _mission_,
	/// which lets that level's panel and checks run in Update. Level 1 leaves the flag false
	/// because its mission runs while _mission_ is false.
	/// </summary>
	public void Start_mission()
	{
		
		Desc_dialog.SetActive(false);
		if(PlayerPrefs.GetInt("Level")!= 1)
		{
			_mission_ = true;
		}

	}
	/// <summary>
	/// Runs once per scene load, so Restart and Goto_menu repeat it but Next does not.
	/// </summary>
	void Start () {


		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
	

		// Releases any earlier interstitial before replacing it; on a fresh scene the field is
		// null and this step is skipped.
		if (interstitial != null) {
			interstitial.Destroy ();
		}
		
		interstitial = new InterstitialAd (interstialID);
		
		// Called when an ad request has successfully loaded.
		interstitial.OnAdLoaded += HandleInterstitialLoaded;
		// Called when an ad request failed to load.
		interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
		// Called when an ad is shown.
		interstitial.OnAdOpening += HandleInterstitialOpened;
		// Called when the ad is closed.
		interstitial.OnAdClosed += HandleInterstitialClosed;
		// Called when the ad click caused the user to leave the application.
		interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
		// Requests the first ad. Each handler above only logs, except the closed handler, which
		// requests again.
		interstitial.LoadAd (new AdRequest.Builder().Build());
		// Only the exact string "True" shows add_family; any other value, including a missing key,
		// hides it.
		if (PlayerPrefs.GetString ("ChildGranted") == "True") {

			add_family.SetActive (true);


		} else if (PlayerPrefs.GetString ("ChildGranted") != "True") {
			
			add_family.SetActive (false);
		} 
		// Update repeats this check every frame, so the panel also follows level changes made by
		// Next.
		if (PlayerPrefs.GetInt ("Level") >= 10) {
			level2_up_misiion.SetActive (true);
		} else {
		
			level2_up_misiion.SetActive (false);
		}
		
		// Each texture needs both its saved unlock string and a matching meenu.texture_counter.
		// For example, counter 3 with "fourthtiger" set to "three" gives T_three, but counter 3
		// without that key falls through to T_orig. A counter outside 1 to 4 always gives T_orig.
		if(PlayerPrefs.GetString("secoundtiger") == "one" && meenu.texture_counter == 1)
		{
			PlayerMesh.GetComponent<Renderer>().material.mainTexture = T_one;
		}
		else if(PlayerPrefs.GetString("thirdtiger") == "two" && meenu.texture_counter == 2)
		{
			PlayerMesh.GetComponent<Renderer>().material.mainTexture = T_two;
		}
		else if(PlayerPrefs.GetString("fourthtiger") == "three" && meenu.texture_counter == 3)
		{
			PlayerMesh.GetComponent<Renderer>().material.mainTexture = T_three;
		}
		else if(PlayerPrefs.GetString("fifthtiger") == "four" && meenu.texture_counter == 4)
		{
			PlayerMesh.GetComponent<Renderer>().material.mainTexture = T_four;
		}
		
		else
		{
			PlayerMesh.GetComponent<Renderer>().material.mainTexture = T_orig;
		}
		
		// Level 1 opens its description at once while _mission_ is still false; levels 2 to 15
		// open theirs further down.
		if(PlayerPrefs.GetInt ("Level") == 1 && !_mission_ )
		{
			Desc_dialog.SetActive(true);
			desc_text.text = string.Empty + descrption[0]; 
			Level1_Items.SetActive (true);
		}else{
			
			Level1_Items.SetActive (false);
		}
		

		Help_dialog.SetActive(false);


		// Clears every end-of-level flag and dialog and restores time. The scene may have been
		// reloaded from a paused or failed state where timeScale was 0, and Time.timeScale is
		// global, so it keeps its value across scene loads.
		isKilled = false;
		ui_gplay.SetActive(true);
		GAmePause_d.SetActive(false);
		GAmeFail_d.SetActive(false);
		GAmeNextr_d.SetActive(false);
		isPusedGame = false;
		levelCleared = false;
		levelFail = false;
		Time.timeScale = 1;

		// Shows the description for levels 2 to 15 from descrption[level minus 1]; saved level 7,
		// for example, shows descrption[6]. A level above 15 shows no description.
		if (PlayerPrefs.GetInt ("Level") == 2) {
			desc_text.text = string.Empty + descrption [1]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 3) {
			desc_text.text = string.Empty + descrption [2]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 4 ) {
			desc_text.text = string.Empty + descrption [3]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 5 ) {
			desc_text.text = string.Empty + descrption [4]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 6 ) {
			desc_text.text = string.Empty + descrption [5]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 7 ) {
			desc_text.text = string.Empty + descrption [6]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 8 ) {
			desc_text.text = string.Empty + descrption [7]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 9 ) {
			desc_text.text = string.Empty + descrption [8]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 10 ) {
			desc_text.text = string.Empty + descrption [9]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 11 ) {
			desc_text.text = string.Empty + descrption [10]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 12 ) {
			desc_text.text = string.Empty + descrption [11]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 13) {
			desc_text.text = string.Empty + descrption [12]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") ==14) {
			desc_text.text = string.Empty + descrption [13]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") ==15) {
			desc_text.text = string.Empty + descrption [14]; 
			Desc_dialog.SetActive (true);
		}

	}
	
	

	/// <summary>
	/// Only freezes time and raises the flag. Update opens the pause dialog on its next run, which
	/// still happens while timeScale is 0.
	/// </summary>
	public void Pause_Game()
	{
		
		playClip ();
		Time.timeScale = 0;
		isPusedGame = true;
	}
	public void HandleInterstitialLoaded(object sender, System.EventArgs args)
	{
		print ("HandleInterstitialLoaded event received");
	}
	
	/// <summary>
	/// The ad callbacks only log, except the closed handler below.
	/// </summary>
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print ("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, System.EventArgs args)
	{
		print ("HandleInterstitialOpened event received");
	}
	
	public void HandleInterstitialClosed(object sender, System.EventArgs args)
	{
		print ("HandleInterstitialClosed event received");
		// An interstitial can be shown only once per load, so closing it triggers a new request
		// that keeps an ad ready for the next clear, fail or pause.
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}
	public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
	{
		print ("HandleInterstitialLeftApplication event received");
	}
	/// <summary>
	/// Returns from the pause dialog: hides all three end dialogs, shows the HUD and restarts time.
	/// </summary>
	public void Reesume()
	{
		
		playClip ();
		ui_gplay.SetActive(true);
		GAmePause_d.SetActive(false);
		GAmeFail_d.SetActive(false);
		GAmeNextr_d.SetActive(false);
		isPusedGame = false;
		Time.timeScale = 1;
	}
	/// <summary>
	/// Sets timeScale to 1 before the reload because the value carries over into the reloaded
	/// scene.
	/// </summary>
	public void Restart()
	{
		
		playClip ();
		ui_gplay.SetActive(true);
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}
	/// <summary>
	/// Leaves for the scene at build index 0.
	/// </summary>
	public void Menu()
	{
		
		playClip ();
		ui_gplay.SetActive(true);
		Application.LoadLevel(0);
	}
	/// <summary>
	/// Advances to the next level in place. It saves Level + 1 right away, so progress survives a
	/// quit, then shows the new level's description and resets the same flags Start resets. From
	/// saved level 4, for example, it stores 5 and shows descrption[4].
	/// </summary>
	public void Next()
	{
		
		GAmeNextr_d.SetActive(false);
		

		playClip ();

		// level_counter is only counted here; the rest of the class reads the saved "Level" key
		// instead.
		level_counter ++;

		PlayerPrefs.SetInt("Level",PlayerPrefs.GetInt("Level") + 1);

		PlayerPrefs.Save();

		if (PlayerPrefs.GetInt ("Level") == 2) {
			desc_text.text = string.Empty + descrption [1]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 3) {
			desc_text.text = string.Empty + descrption [2]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 4 ) {
			desc_text.text = string.Empty + descrption [3]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 5 ) {
			desc_text.text = string.Empty + descrption [4]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 6 ) {
			desc_text.text = string.Empty + descrption [5]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 7 ) {
			desc_text.text = string.Empty + descrption [6]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 8 ) {
			desc_text.text = string.Empty + descrption [7]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 9 ) {
			desc_text.text = string.Empty + descrption [8]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 10 ) {
			desc_text.text = string.Empty + descrption [9]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 11 ) {
			desc_text.text = string.Empty + descrption [10]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 12 ) {
			desc_text.text = string.Empty + descrption [11]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") == 13) {
			desc_text.text = string.Empty + descrption [12]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") ==14) {
			desc_text.text = string.Empty + descrption [13]; 
			Desc_dialog.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level") ==15) {
			desc_text.text = string.Empty + descrption [14]; 
			Desc_dialog.SetActive (true);
		}
		
		// Resetting isKilled re-arms the clear checks. The new level's panel switches in Update on
		// its next run, because those checks read the newly saved level.
		ui_gplay.SetActive(true);
		GAmePause_d.SetActive(false);
		GAmeFail_d.SetActive(false);
		isPusedGame = false;
		levelCleared = false;
		levelFail = false;
		Time.timeScale = 1;
		isKilled = false;
		
	}

	/// <summary>
	/// Update schedules this one second after a clear. It hides the HUD, freezes time and opens the
	/// next-level dialog, which Next closes again.
	/// </summary>
	void delay(){
		ui_gplay.SetActive (false);
		Time.timeScale = 0;
		GAmeNextr_d.SetActive (true);

		
	}
	 
	int level_counter ;

	public GameObject ui_gplay;
	
	public Text scores_text;
	/// <summary>
	/// Not read here; the score shown comes from the "score" PlayerPrefs key.
	/// </summary>
	public static int score;
	
	
	
	
	public Text dead_enemy;
	/// <summary>
	/// levelCleared lasts for one Update, which handles it and then clears it. levelFail stays set
	/// until Start or Next resets it.
	/// </summary>
	private bool levelCleared;
	private bool levelFail;
	
	public int Next_loading_level;
	
	public GameObject GAmePause_d;
	public GameObject GAmeFail_d;
	public GameObject GAmeNextr_d;

	/// <summary>
	/// Set by Pause_Game, and cleared by Start, Reesume and Next.
	/// </summary>
	private bool isPusedGame;


	public void fog(){
	
		playClip ();
	}

	
	IEnumerator wiatkro()
	{
		yield return new WaitForSeconds (2f);
	}
	public Text Level_name;
	/// <summary>
	/// Runs every frame, even while timeScale is 0. Each level block hides its own panel when it is
	/// not active, so only the saved level's panel is shown.
	/// </summary>
	void Update()
	{
		if (PlayerPrefs.GetInt ("Level") >= 10) {
			level2_up_misiion.SetActive (true);
		} else {

			level2_up_misiion.SetActive (false);
		}
		// The level label and the quest title are rewritten every frame from the saved level.
		Level_name.text = string.Empty + PlayerPrefs.GetInt ("Level");
		Quest_title.text = "QUEST :" + PlayerPrefs.GetInt ("Level");

		//AIChickenMission
		if (PlayerPrefs.GetInt ("Level") == 1 && !_mission_ ) {
			// Single-target levels show counter/target: with 3 of 5 chickens, for example, the
			// text reads "3/5".
			Level_mission.text = Emerald_Animal_AI.chucken_counter + "/" + LOne.Level1_nos;
			Level1_Items.SetActive (true);
			Level_Image.GetComponent<Image> ().sprite = chicken;
			
			// Level 1 clears on exact equality and then zeroes the chicken counter. With a target
			// of 5, the counter drops to 0 and no longer matches on the next frame, so the clear
			// fires once.
			if (Emerald_Animal_AI.chucken_counter == LOne.Level1_nos) {
				Emerald_Animal_AI.chucken_counter = 0;
				isKilled =  true;
				levelCleared = true ;
			}
		} else {

			Level1_Items.SetActive (false);
		}
		//AIRabbitMission
		if (PlayerPrefs.GetInt ("Level") == 2  && _mission_) {
			// Several levels read the same static counter: rabbit_counter for levels 2, 8, 10, 11
			// and 15, and sheeps_counter for 3, 9 and 11. This class resets only chucken_counter.
			Level_mission.text = Emerald_Animal_AI.rabbit_counter + "/" + LTwo.Level2_nos;
			Level2_Items.SetActive (true);
			Level_Image.GetComponent<Image> ().sprite = rabit;
			// Levels 2 to 9 zero the target instead of the counter. With 5 of 5 rabbits the clear
			// fires and the target becomes 0; since 5 no longer equals 0, later frames do not
			// clear again.
			if (Emerald_Animal_AI.rabbit_counter == LTwo.Level2_nos) {
				LTwo.Level2_nos = 0;
				isKilled =  true;
				levelCleared = true ;
			}
		} else {

			Level2_Items.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("Level") == 3  && _mission_) {
			Level_mission.text = Emerald_Animal_AI.sheeps_counter + "/" + LThree.Level2_nos;
			Level3_Items.SetActive (true);
			Level_Image.GetComponent<Image> ().sprite = sheep;
			if (Emerald_Animal_AI.sheeps_counter == LThree.Level2_nos) {
				LThree.Level2_nos = 0;
				isKilled =  true;
				levelCleared = true ;
			}
		} else {

			Level3_Items.SetActive (false);
		}
		//AIPigMission
		if (PlayerPrefs.GetInt ("Level") == 4  && _mission_) {
			Level_mission.text = Emerald_Animal_AI.pig_counter + "/" + Lfour.Level2_nos;
			Level4_Items.SetActive (true);
			Level_Image.GetComponent<Image>().sprite = Pig;

			if (Emerald_Animal_AI.pig_counter ==Lfour.Level2_nos) {
				Lfour.Level2_nos = 0;
				isKilled =  true;
				levelCleared = true ;
			}
		} else {
			
			Level4_Items.SetActive (false);
		}

		//AIGhizaliMisisom
		if (PlayerPrefs.GetInt ("Level") == 5  && _mission_) {
			Level_mission.text = Emerald_Animal_AI.ghazali_counter + "/" + Lfive.Level2_nos;
			Level5_Items.SetActive (true);
			Level_Image.GetComponent<Image>().sprite = gazelle;
			if (Emerald_Animal_AI.ghazali_counter ==Lfive.Level2_nos) {
				Lfive.Level2_nos = 0;
				isKilled =  true;
				levelCleared = true ;
			}
		} else {
			
			Level5_Items.SetActive (false);
		}

		//AIRhinoMission
		if (PlayerPrefs.GetInt ("Level") == 6  && _mission_) {
			Level_mission.text = Emerald_Animal_AI.rhino_counter + "/" + Lsix.Level2_nos;
			Level6_Items.SetActive (true);
			Level_Image.GetComponent<Image>().sprite = rhino;
			if (Emerald_Animal_AI.rhino_counter == Lsix.Level2_nos) {
				Lsix.Level2_nos = 0;
				isKilled =  true;
				levelCleared = true ;
			}
		} else {
			
			Level6_Items.SetActive (false);
		}
		//AIElephantMission
		if (PlayerPrefs.GetInt ("Level") == 7  && _mission_) {
			Level_mission.text = Emerald_Animal_AI.elephant_counter + "/" + Lseven.Level2_nos;
			Level7_Items.SetActive (true);
			Level_Image.GetComponent<Image>().sprite = elephant;
			if (Emerald_Animal_AI.elephant_counter == Lseven.Level2_nos) {
				Lseven.Level2_nos = 0;
				isKilled =  true;
				levelCleared = true ;
			}
		} else {
			
			Level7_Items.SetActive (false);
		}



		if (PlayerPrefs.GetInt ("Level") == 8  && _mission_) {
			Level_mission.text = Emerald_Animal_AI.rabbit_counter + "/" + LEight.Level2_nos;
			Level8_Items.SetActive (true);
			Level_Image.GetComponent<Image> ().sprite = rabit;
			if (Emerald_Animal_AI.rabbit_counter == LEight.Level2_nos) {
				LEight.Level2_nos = 0;
				isKilled =  true;
				levelCleared = true ;
			}
		} else {

			Level8_Items.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("Level") == 9  && _mission_) {
			Level_mission.text = Emerald_Animal_AI.sheeps_counter + "/" + LNine.Level2_nos;
			Level9_Items.SetActive (true);
			Level_Image.GetComponent<Image> ().sprite = sheep;
			if (Emerald_Animal_AI.sheeps_counter == LNine.Level2_nos) {
				LNine.Level2_nos = 0;
				isKilled =  true;
				levelCleared = true ;
			}
		} else {

			Level9_Items.SetActive (false);
		}

	if (PlayerPrefs.GetInt ("Level") == 10  && _mission_) {
			Level_mission.text = Emerald_Animal_AI.chucken_counter + "/" + LTen1.Level2_nos;
			// Levels 10 to 15 fill the second label and image with their second animal.
			Level_mission2.text = Emerald_Animal_AI.rabbit_counter + "/" + LTen2.Level2_nos;
			Level10_Items.SetActive (true);
			Level_Image.GetComponent<Image> ().sprite = chicken;
			Level_Image2.GetComponent<Image> ().sprite = rabit;

			// Two-target levels clear once both counters have reached their targets; isKilled keeps
			// the clear from firing again.
			if (!isKilled && Emerald_Animal_AI.chucken_counter >= LTen1.Level2_nos && Emerald_Animal_AI.rabbit_counter >= LTen2.Level2_nos) {
				// Both targets are zeroed only after the clear. With targets 4 and 3, for example,
				// counters at 4 and 2 do nothing, and at 4 and 3 the clear fires.
				LTen1.Level2_nos = 0;
				LTen2.Level2_nos = 0;
				isKilled =  true;
				levelCleared = true ;
			}
		} else {

			Level10_Items.SetActive (false);
		}

	if (PlayerPrefs.GetInt ("Level") == 11  && _mission_) {
			Level_mission.text = Emerald_Animal_AI.rabbit_counter + "/" + LEleven1.Level2_nos;
			Level_mission2.text = Emerald_Animal_AI.sheeps_counter + "/" + LEleven2.Level2_nos;
			Level11_Items.SetActive (true);
			Level_Image.GetComponent<Image> ().sprite = rabit;
			Level_Image2.GetComponent<Image> ().sprite = sheep;

			if (!isKilled && Emerald_Animal_AI.sheeps_counter >= LEleven2.Level2_nos && Emerald_Animal_AI.rabbit_counter >= LEleven1.Level2_nos) {
				LEleven1.Level2_nos = 0;
				LEleven2.Level2_nos = 0;
				isKilled =  true;
				levelCleared = true ;
			}
		} else {
			
			Level11_Items.SetActive (false);
		}

	if (PlayerPrefs.GetInt ("Level") == 12  && _mission_) {
			Level_mission.text = Emerald_Animal_AI.pig_counter + "/" + LTwelve1.Level2_nos;
			Level_mission2.text = Emerald_Animal_AI.chucken_counter + "/" + LTwelve2.Level2_nos;
			Level12_Items.SetActive (true);
			Level_Image.GetComponent<Image> ().sprite = Pig;
			Level_Image2.GetComponent<Image> ().sprite = chicken;

			if (!isKilled && Emerald_Animal_AI.chucken_counter >= LTwelve2.Level2_nos && Emerald_Animal_AI.pig_counter >= LTwelve1.Level2_nos) {
				LTwelve1.Level2_nos = 0;
				LTwelve2.Level2_nos = 0;
				isKilled =  true;
				levelCleared = true ;
			}
		} else {
			
			Level12_Items.SetActive (false);
		}
	
	if (PlayerPrefs.GetInt ("Level") == 13  && _mission_) {
			Level_mission.text = Emerald_Animal_AI.ghazali_counter + "/" + LThirteen1.Level2_nos;
			Level_mission2.text = Emerald_Animal_AI.rhino_counter + "/" + LThirteen2.Level2_nos;
			Level13_Items.SetActive (true);
			Level_Image.GetComponent<Image> ().sprite = gazelle;
			Level_Image2.GetComponent<Image> ().sprite = rhino;

			if (!isKilled && Emerald_Animal_AI.rhino_counter >= LThirteen2.Level2_nos && Emerald_Animal_AI.ghazali_counter >= LThirteen1.Level2_nos) {
				LThirteen1.Level2_nos = 0;
				LThirteen2.Level2_nos = 0;
				isKilled =  true;
				levelCleared = true ;
			}
		} else {
			
			Level13_Items.SetActive (false);
		}
	if (PlayerPrefs.GetInt ("Level") == 14 && _mission_) {
			Level_mission.text = Emerald_Animal_AI.elephant_counter + "/" + Lfourteen1.Level2_nos;
			Level_mission2.text = Emerald_Animal_AI.pig_counter + "/" + Lfourteen2.Level2_nos;
			Level14_Items.SetActive (true);
			Level_Image.GetComponent<Image> ().sprite = elephant;
			Level_Image2.GetComponent<Image> ().sprite = Pig;

			if (!isKilled && Emerald_Animal_AI.elephant_counter >= Lfourteen1.Level2_nos && Emerald_Animal_AI.pig_counter >= Lfourteen2.Level2_nos) {
				Lfourteen1.Level2_nos = 0;
				Lfourteen2.Level2_nos = 0;
				isKilled =  true;
				levelCleared = true ;
			}
		} else {
			
			Level14_Items.SetActive (false);
		}
	if (PlayerPrefs.GetInt ("Level") == 15 && _mission_) {
			Level_mission.text = Emerald_Animal_AI.rhino_counter + "/" + Lfifteen1.Level2_nos;
			Level_mission2.text = Emerald_Animal_AI.rabbit_counter + "/" + Lfifteen2.Level2_nos;
			Level15_Items.SetActive (true);
			Level_Image.GetComponent<Image> ().sprite = rhino;
			Level_Image2.GetComponent<Image> ().sprite = rabit;

			if (!isKilled && Emerald_Animal_AI.rhino_counter >= Lfifteen1.Level2_nos && Emerald_Animal_AI.rabbit_counter >= Lfifteen2.Level2_nos) {
				Lfifteen1.Level2_nos = 0;
				Lfifteen2.Level2_nos = 0;
				isKilled =  true;
				levelCleared = true ;
			}
		} else {
			
			Level15_Items.SetActive (false);
		}
		// Refreshes the score text from PlayerPrefs every frame.
		scores_text.text = "Scores: " + PlayerPrefs.GetInt ("score");
		
		// A clear is handled in a single frame: delay is scheduled for one second later, an ad is
		// tried (Unity Ads first, the interstitial as fallback), and the flag is cleared so this
		// runs once per clear.
		if(levelCleared)
		{
			Invoke("delay", 1f);
			if (Advertisement.IsReady ()) {
				Advertisement.Show ();
			} else {
				if (interstitial.IsLoaded ()) {
					interstitial.Show ();
				}
			}
			
			levelCleared = false;
		}

		// Unlike a clear, this branch runs every frame while levelFail stays set, and it tries the
		// interstitial before Unity Ads.
		if(levelFail)
		{
			Time.timeScale = 0;
			ui_gplay.SetActive(false);
			GAmeFail_d.SetActive(true);
			if (interstitial.IsLoaded ()) {
				interstitial.Show ();
			} else {
				
				if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				}
			}
		}
		
		// The pause dialog opens, and an ad is tried, once a pause: Reesume hides the dialog again.
		if(isPusedGame && !GAmePause_d.activeSelf)
		{
			
			ui_gplay.SetActive(false);
			GAmePause_d.SetActive(true);
			// Uses the same order as a clear: Unity Ads first, with the interstitial as fallback.
			if (Advertisement.IsReady ()) {
				Advertisement.Show ();
			} else {
				if (interstitial.IsLoaded ()) {
					interstitial.Show ();
				} }
			
		}
		

		
		
		
		// Checked last, so a fail found here is shown on the next frame. A missing "stemina" or
		// "hungry" key reads as 0 and also counts as a fail.
		if (playHealth.Player_health <= 0 || PlayerPrefs.GetFloat("stemina") <= 0 || PlayerPrefs.GetFloat("hungry") <= 0)
		{
			
			levelFail = true;
		}
	}
}
