/*
 * Runs the main menu: it shows one dialog at a time from a set of flags, sells four skin textures
 * and a family upgrade for points stored in PlayerPrefs, and starts scenes by build index. Button
 * handlers mostly just flip flags such as isStroy, isFamily, isStroyMode and isQuit, and Update
 * turns those flags into panel visibility each frame. Unlock state is kept as PlayerPrefs strings,
 * each key holding a fixed word once bought. The "score" integer is the shared currency that
 * purchases deduct and a finished rewarded ad raises. Start also initialises Unity Ads and a
 * Google Mobile Ads interstitial that later buttons may show.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using Random = System.Random;


public class meenu : MonoBehaviour {

    /// <summary>
    /// Index of the skin last previewed: 0 for the original texture and 1 to 4 for T_One to T_four.
    /// It is static and reset in Start.
    /// </summary>
    public static int texture_counter = 0;

    /// <summary>
    /// Point costs for the four skins; get_one to get_four deduct these from the stored score.
    /// </summary>
    public int Require_point_TG1;
	public int Require_point_TG2;
	public int Require_point_TG3;
	public int Require_point_TG4;

	public GameObject getTig1;
	public GameObject getTig2;
	public GameObject getTig3;
	public GameObject getTig4;



	/// <summary>
	/// Lock overlay that the purchase and preview methods show over a skin that has not been
	/// bought.
	/// </summary>
	public GameObject title_locker;
	public Text score_text2;
	public Text Req_score_text2;
	public GameObject Sking_Dialog;


	public Texture orig;
	public Texture one;
	public Texture two;
	public Texture three;
	public Texture four;

	public GameObject PlayerMesh;

    public string [] biomes;


    public string AppID;
    public string interstialID;
    private BannerView bannerView;
    private InterstitialAd interstitial;

  

    public void Privacy_policy()

	{
		Application.OpenURL("https://privacy.example/p/privacy-policy.html");

	}


    public Text InfoSale;
	public GameObject add_familt_btn;
	public GameObject Quit_Dialog;
	bool isPlyed = false;

    public GameObject Story_Mode_Dialog;

    public string url_Swatshooting;
    public string url_Birds;

    public Text require_points_text;
    public int Require_point;

    public Text score_text;
    public GameObject menu_pannel;
    public GameObject Family_dialog;
    public GameObject Stroy_dialog;
    bool isFamily;
    bool isStroy;

    bool isStroyMode;

    bool isQuit;
   
    public Text loading_text;
    public AudioSource audioSource_btn;
    public AudioClip audioClip_btn;
    public GameObject Loading_Pannel;


    void Start ()
    {
        texture_counter = 0;

        title_locker.SetActive (false);
		getTig1.SetActive (false);
		getTig2.SetActive (false);
		getTig3.SetActive (false);
		getTig4.SetActive (false);

		// For each purchased skin the cost label is blanked and its panel stays hidden; a key
		// holds its word, such as "one" under "secoundtiger", only after the matching purchase
		// succeeds.
		if (PlayerPrefs.GetString ("secoundtiger") == "one")

		{
			Req_score_text2.text = "";
			
			getTig1.SetActive (false);
		}
		if (PlayerPrefs.GetString ("thirdtiger") == "two") 
		{
			Req_score_text2.text = "";
			
			getTig2.SetActive (false);
		}
		if (PlayerPrefs.GetString ("fourthtiger") == "three") 
		{
			Req_score_text2.text = "";
			
			getTig3.SetActive (false);
		}
		if (PlayerPrefs.GetString ("fifthtiger") == "four") 
		{
			Req_score_text2.text = "";
			
			getTig4.SetActive (false);
		}


		Sking_Dialog.SetActive (false);
        


        #region Unity Ads Initializer

        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        #endregion

        #region GoogleAds

        // Initialize the Google Mobile Ads SDK.
        GoogleMobileAds.Api.MobileAds.Initialize(AppID);

        #region Interstitial
        // Clean up interstitial ad before creating a new one.
        if (this.interstitial != null)
        {
            this.interstitial.Destroy();
        }

        // Create an interstitial.
        this.interstitial = new InterstitialAd(interstialID);

        // Register for ad events.
        this.interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
        // All five handlers only print, so ad events change no menu state.
        this.interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
        this.interstitial.OnAdOpening += this.HandleInterstitialOpened;
        this.interstitial.OnAdClosed += this.HandleInterstitialClosed;
        this.interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;

        // Load an interstitial ad.
        this.interstitial.LoadAd(new AdRequest.Builder().Build());
        #endregion


        #endregion



        // A Unity ad is shown at menu start only if one is already ready at this point; nothing
        // retries later.
        if (Advertisement.IsReady()) {
			Advertisement.Show();
        }




		#region Functionality
		isPlyed = false;
		// A stored "True" under ChildGranted hides the buy button and reports the family as
		// complete.
		if(PlayerPrefs.GetString("ChildGranted") == "True")
		{
			add_familt_btn.SetActive (false);
			InfoSale.text = "Family Completed";
		}else
		{
			InfoSale.text ="";
			add_familt_btn.SetActive (true);
		}
		Quit_Dialog.SetActive (false);
		isQuit = false;


        isStroyMode = false;
        Story_Mode_Dialog.SetActive(false);
		require_points_text.text = "" + Require_point;
        menu_pannel.SetActive(true);

        Family_dialog.SetActive(false);
        Stroy_dialog.SetActive(false);
        isFamily = false;
        isStroy = false;

        // GetInt returns 0 for a missing key, so a first launch stores Level 1 and saves it.
        if (PlayerPrefs.GetInt("Level") <= 0)
            {
                PlayerPrefs.SetInt("Level", 1);
                PlayerPrefs.Save();
            }

        #region loading_text
        Random rnd = new Random();
        // Next(n) returns 0 to n-1, so biomes needs at least one entry; with three entries the
        // index is 0, 1 or 2.
        loading_text.text = biomes[rnd.Next(biomes.Length)];
        #endregion

        // Time.timeScale is global, so a value left by another scene would otherwise carry into
        // the menu.
        Time.timeScale = 1;
        



        Loading_Pannel.SetActive(false);

        #endregion


    }


    public void get_one()
	{
        playClip();

        if (PlayerPrefs.GetString ("secoundtiger") != "one")
		{
			title_locker.SetActive (true);

			getTig1.SetActive (true);
			if (PlayerPrefs.GetInt ("score") >= Require_point_TG1) 
			{
                                // The cost is taken from score and the unlock key is saved in the
                                // same step: with score 1200 and cost 1000, 200 remains. When
                                // score is short, the cost is shown in Req_score_text2 and nothing
                                // is stored.
                                PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - Require_point_TG1);
				Req_score_text2.text = "";
				title_locker.SetActive (false);
				getTig1.SetActive (false);

				Req_score_text2.text = "";
				PlayerPrefs.SetString ("secoundtiger", "one");
                PlayerPrefs.Save();
			} 
			else 
			{
				Req_score_text2.text = "" + Require_point_TG1;
			}
		} 
		else 
		{
			// An already bought skin only hides the lock and cost label; no points are taken
			// again.
			Req_score_text2.text = "";
			title_locker.SetActive (false);
			getTig1.SetActive (false);
		}

	}

	public void get_two()

	{
        playClip();

        // Same purchase flow as get_one, with the key "thirdtiger" holding "two".
        if (PlayerPrefs.GetString ("thirdtiger") != "two") 
		{
			title_locker.SetActive (true);
			getTig2.SetActive (true);
			if (PlayerPrefs.GetInt ("score") >= Require_point_TG2) 
			{
                PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - Require_point_TG2);
				Req_score_text2.text = "";
				getTig2.SetActive (false);
				title_locker.SetActive (false);

				Req_score_text2.text = "";
				PlayerPrefs.SetString ("thirdtiger", "two");
                PlayerPrefs.Save();
			} 
			else 
			{
				Req_score_text2.text = "" + Require_point_TG2;
			}
		} 
		else 
		{
			Req_score_text2.text = "";
			getTig2.SetActive (false);
			title_locker.SetActive (false);
		}
	}

	public void get_three()

	{
        playClip();

        // Same purchase flow, with the key "fourthtiger" holding "three".
        if (PlayerPrefs.GetString ("fourthtiger") != "three") {
			title_locker.SetActive (true);
			getTig3.SetActive (true);
			if (PlayerPrefs.GetInt ("score") >= Require_point_TG3) 
			{
                PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - Require_point_TG3);
				title_locker.SetActive (false);
				Req_score_text2.text = "";
				getTig3.SetActive (false);

				Req_score_text2.text = "";
				PlayerPrefs.SetString ("fourthtiger", "three");
                PlayerPrefs.Save();
			} 
			else 
			{
				Req_score_text2.text = "" + Require_point_TG3;
			}
		} 
		else 
		{

			title_locker.SetActive (false);
			Req_score_text2.text = "";
			getTig3.SetActive (false);
		}

	}


	public void get_four()

	{
        playClip();

        // Same purchase flow, with the key "fifthtiger" holding "four".
        if (PlayerPrefs.GetString ("fifthtiger") != "four")

		{
			title_locker.SetActive (true);
			getTig4.SetActive (true);
			if (PlayerPrefs.GetInt ("score") >= Require_point_TG4) 
			{
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - Require_point_TG4);
				title_locker.SetActive (false);

				title_locker.SetActive (false);
				Req_score_text2.text = "";
				getTig4.SetActive (false);

				Req_score_text2.text = "";
				PlayerPrefs.SetString ("fifthtiger", "four");
                    PlayerPrefs.Save();
			} 
			else
			{
				Req_score_text2.text = "" + Require_point_TG4;
			}
		} 
		else 
		{
			title_locker.SetActive (false);
			title_locker.SetActive (false);
			Req_score_text2.text = "";
			getTig4.SetActive (false);
		}

	}

	public void Orignal()
	{
        texture_counter = 0;

        // Only this method writes the "texture" preference; the T_ methods change the mesh texture
        // without saving it.
        PlayerPrefs.SetString ("texture","orig");
		PlayerMesh.GetComponent<Renderer> ().material.mainTexture = orig;
		getTig1.SetActive (false);
		getTig2.SetActive (false);
		getTig3.SetActive (false);
		getTig4.SetActive (false);
		title_locker.SetActive (false);
		Req_score_text2.text = "";

	}


	public void T_One()

	{
        texture_counter = 1;

        getTig1.SetActive (true);
		getTig2.SetActive (false);
		getTig3.SetActive (false);
		getTig4.SetActive (false);

        playClip();

        // Previews the skin: the texture is applied whether or not it is bought, and an unbought
        // skin also shows the lock with its cost.
        if (PlayerPrefs.GetString ("secoundtiger") == "one") 
		{
			Req_score_text2.text = "";
			title_locker.SetActive (false);
			title_locker.SetActive (false);
			getTig1.SetActive (false);
		}
		else 
		{
			Req_score_text2.text = "" + Require_point_TG1;
			title_locker.SetActive (false);
			getTig1.SetActive (true);
			title_locker.SetActive (true);
		}
		PlayerMesh.GetComponent<Renderer> ().material.mainTexture = one;
	}

	public void T_two()

	{
        texture_counter = 2;

        getTig1.SetActive(false);
		getTig2.SetActive (true);
		getTig3.SetActive (false);
		getTig4.SetActive (false);

        playClip();

        if (PlayerPrefs.GetString ("thirdtiger") == "two")
        {
            Req_score_text2.text = "";
			title_locker.SetActive (false);
			getTig2.SetActive (false);
		}
		else 
		{
			Req_score_text2.text = "" + Require_point_TG2;
			getTig2.SetActive (true);
			title_locker.SetActive (true);
		}
		PlayerMesh.GetComponent<Renderer> ().material.mainTexture = two;
	}

	public void T_three()

	{
        texture_counter = 3;

		    getTig1.SetActive (false);
			getTig2.SetActive (false);
			getTig3.SetActive (true);
			getTig4.SetActive (false);

        playClip();

        if (PlayerPrefs.GetString ("fourthtiger") == "three") 
		{
			Req_score_text2.text = "";
			title_locker.SetActive (false);
			getTig3.SetActive (false);
		}
		else 
		{
			Req_score_text2.text = "" + Require_point_TG3;
			title_locker.SetActive (true);
			getTig3.SetActive (true);
		}
		PlayerMesh.GetComponent<Renderer> ().material.mainTexture = three;
	}

	public void T_four()

	{
        texture_counter = 4;

		getTig1.SetActive (false);
		getTig2.SetActive (false);
		getTig3.SetActive (false);
		getTig4.SetActive (true);

        playClip();

		if (PlayerPrefs.GetString ("fifthtiger") == "four") 
		{
			Req_score_text2.text = "";
			title_locker.SetActive (false);
			getTig4.SetActive (false);
		}
		else 
		{
			Req_score_text2.text = "" + Require_point_TG4;
			title_locker.SetActive (true);
			getTig4.SetActive (true);
		}
		PlayerMesh.GetComponent<Renderer> ().material.mainTexture = four;
	}







	#region Interstitial callback handlers

	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialLoaded event received");
	}

	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print(
			"HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}

	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialOpened event received");
	}

	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialClosed event received");
	}

	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialLeftApplication event received");
	}
	#endregion


	#region Dialog_one

	public void Quit_yes()

	{
        playClip();

        Application.Quit();

	}
	public void Quit_No()
	{
       
        // Declining to quit shows the interstitial if it has loaded; clearing isQuit then lets
        // Update return to the main panel.
        if(this.interstitial.IsLoaded())
        {
            this.interstitial.Show();
        }

        playClip();
        isQuit = false;



    }
	#endregion


	#region Dialog_three

	public void StroyMODE_Level()
	{
        playClip();
		// isPlyed stops Update from showing Story_Mode_Dialog again while isStroyMode is still
		// set.
		isPlyed = true;
        Loading_Pannel.SetActive(true);

        Story_Mode_Dialog.SetActive(false);
		Application.LoadLevel (2);
	}

	public void FREE_Mode_Level()
	{
		isPlyed = true;
        Loading_Pannel.SetActive(true);

        Story_Mode_Dialog.SetActive(false);

		// Free mode loads build index 3; story mode uses 2 and sTART_GAME uses 1.
		Application.LoadLevel (3);

      

    }
		
	#endregion





	#region Dialog_Two
	public void close_Stroy_members()
	{
		playClip ();

        TypeWriting.timeElapsed = 0;
        isStroy = false;
	}
	public void Stroy_members()
	{
		playClip ();

        TypeWriting.timeElapsed = 0;
        // isStroy makes Update swap the menu panel for Sking_Dialog; close_Stroy_members clears it
        // again.
        isStroy = true;
	}
	#endregion

	#region Dialog_One
	public void close_Family_members()
	{
		playClip ();
		isFamily = false;
	}
	public void Family_members()
	{
		playClip ();
		isFamily = true;
	}

    public void ShowRewardedAd_coins()
    {
        playClip();

        if (Advertisement.IsReady("rewardedVideo"))
        {
            // HandleShowResult runs when the rewarded video ends, whatever its outcome.
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    private void HandleShowResult(ShowResult result)
    {

        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                // Only a finished video pays, so a score of 300 becomes 800; skipped and failed
                // results only log.
                PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score")+500);
                PlayerPrefs.Save();
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }

    }


    public void Duck_hunting()
    {
        playClip();
        Application.OpenURL(url_Birds);
    }

    public void croc_sim()
    {
        playClip();
        Application.OpenURL(url_Swatshooting);
    }


    public void ADD_CHILD ()
	{
		playClip ();

        if (PlayerPrefs.GetString("ChildGranted") != "True")

        {
            // Unlike the skin purchases, granting the family leaves score unchanged; it only
            // requires score to reach Require_point.
            if (PlayerPrefs.GetInt("score") >= Require_point)
            {
                PlayerPrefs.SetString("ChildGranted", "True");
                PlayerPrefs.Save();
                add_familt_btn.SetActive(false);
                InfoSale.text = "Family Added";

            }
            else
            {
                InfoSale.text = "";
                add_familt_btn.SetActive(true);
            }
        }
       
	}


    #endregion

    #region Stroy_dialog
    public void close_START_CLICK ()
	{
        playClip();

        // Clearing isStroyMode lets Update close Story_Mode_Dialog, provided no other dialog flag
        // is set.
        isStroyMode =false;
    }
   
    
    public void sTART_GAME()
	{
        isStroy = false;


        Loading_Pannel.SetActive(true);
        Application.LoadLevel (1);
	}

	public void START_CLICK()
	{
        playClip();

        isStroyMode = true;
    }

    #endregion

    // Update is called once per frame
    void Update () 
    {

        // Score is re-read every frame, so purchases and ad rewards appear on the next frame
        // without extra calls.
        score_text.text = "Your Points: " + PlayerPrefs.GetInt("score");
        score_text2.text = "" + PlayerPrefs.GetInt("score");


        // Each set flag hides the menu and shows its dialog, and several can be set at once. Only
        // when isStroy, isFamily, isStroyMode and isQuit are all clear does the block below hide
        // the dialogs and restore the menu.
        if (isStroy)
        {
            menu_pannel.SetActive(false);
            Sking_Dialog.SetActive (true);
        }

        if (isQuit)
        {
            menu_pannel.SetActive(false);
            Quit_Dialog.SetActive(true);
        }

        if (isStroyMode && !isPlyed)
        {
            menu_pannel.SetActive(false);
            Story_Mode_Dialog.SetActive(true);
        }

        if(!isStroy && !isFamily && !isStroyMode && !isQuit)
        {

            Quit_Dialog.SetActive(false);
            
            Sking_Dialog.SetActive(false);
            Family_dialog.SetActive(false);
            menu_pannel.SetActive(true);
            Story_Mode_Dialog.SetActive(false);

        }
        if (isFamily)
        {
            menu_pannel.SetActive(false);
            Family_dialog.SetActive(true);
        }
    }


	public void playClip()
	{
		// Play restarts the source, so rapid presses cut the previous click short.
		audioSource_btn.clip = audioClip_btn;
		audioSource_btn.Play ();
	}

	public void MoreGames()

	{
		playClip ();

		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en");

	}


	#region advertisments

	public void help()
	{

        // Prefers a ready Unity ad and falls back to the interstitial; if neither is ready,
        // nothing happens.
        if(Advertisement.IsReady())
        {
            Advertisement.Show();
        }else if(this.interstitial.IsLoaded())
        {
            this.interstitial.Show();
        }

    }
    

	#endregion

	public void ExitGame()
	{
		// Setting isQuit is enough: Update shows Quit_Dialog on the next frame.
		isQuit = true;
		
            playClip();
        isQuit = true;
		



		}



  



}
