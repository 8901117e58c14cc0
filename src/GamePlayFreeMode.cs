/*
 * Runs the free-play HUD, which has no levels, missions or ads. Update shows the saved score,
 * raises levelFail when health, stamina or hunger reach zero, and shows the fail or pause dialog;
 * the buttons pause, resume, restart or leave the scene through Time.timeScale and scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
public class GamePlayFreeMode : MonoBehaviour {

	

	public GameObject add_family;
	public string url_Swatshooting;
	public string url_Birds;
	
	public void Duck_hunting()
	{
		Application.OpenURL(url_Birds);
	}
	public void croc_sim()
	{
		Application.OpenURL(url_Swatshooting);
	}
	public void Back_to_Gplay()
	{
		ui_gplay.SetActive(true);
	}
	public AudioSource audioSource_btn;
	public AudioClip audioClip_btn;
	public void playClip(){
		audioSource_btn.clip= audioClip_btn;
		audioSource_btn.Play ();
	}


	public static bool isKilled;


	public void back(){
		playClip ();
		ui_gplay.SetActive(true);
		

		
	}
	
	public void Goto_menu()
	{
		Application.LoadLevel(Application.loadedLevel);
		
	}

	/// <summary>
	/// Resets the flags and dialogs and restores timeScale, which keeps its value from a paused or
	/// failed earlier scene.
	/// </summary>
	void Start () {
		
		
		


		isKilled = false;
		ui_gplay.SetActive(true);
		GAmePause_d.SetActive(false);
		GAmeFail_d.SetActive(false);
		
		isPusedGame = false;
		
		levelFail = false;
		
		Time.timeScale = 1;
		
	}
	

	public Text scores_text;
	public static int score;
	
	
	public GameObject ui_gplay;
	
	private bool levelFail;
	

	
	public GameObject GAmePause_d;
	public GameObject GAmeFail_d;

	private bool isPusedGame;




	void Update()
	{
		scores_text.text = "Scores: " + PlayerPrefs.GetInt ("score");
		
		// The fail check runs before its handling, so the fail dialog opens in the same frame. A
		// missing "stemina" or "hungry" key reads as 0 and also fails.
		if (playHealth.Player_health <= 0 || PlayerPrefs.GetFloat("stemina") <= 0 || PlayerPrefs.GetFloat("hungry") <= 0)
		{
			levelFail = true;
		}
		if(levelFail)
		{
			Time.timeScale = 0;
			ui_gplay.SetActive(false);
			GAmeFail_d.SetActive(true);
		}
		
		// Reapplied every frame while paused; Reesume clears the flag and hides the dialog.
		if(isPusedGame)
		{
			
			ui_gplay.SetActive(false);
			GAmePause_d.SetActive(true);
		}
		

	}
	
	public void Pause_Game()
	{
		
		playClip ();
		Time.timeScale = 0;
		isPusedGame = true;
	}
	
	public void Reesume()
	{
		
		playClip ();
		ui_gplay.SetActive(true);
		GAmePause_d.SetActive(false);
		GAmeFail_d.SetActive(false);
		
		isPusedGame = false;
		Time.timeScale = 1;
	}
	public void Restart()
	{
		
		playClip ();
		ui_gplay.SetActive(true);
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}
	public void Menu()
	{
		
		playClip ();
		ui_gplay.SetActive(true);
		Application.LoadLevel(0);
	}
	

}
