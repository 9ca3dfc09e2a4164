/*
 * Drives the menu scene. The panel string selects which of four UI panels is shown, and Update
 * applies it every frame. Start opens the level panel when gamemanager.iscomplete is set,
 * otherwise the main menu, and holding Escape forces the exit panel. The static levelno hands the
 * chosen level to the gameplay scene, whose gamemanager reads it in Start. Buttons level1B to
 * level10B also show an interstitial and the loading object, and zero gamemanager's static eagle
 * and kill counts before loading GamePlay.
 */
using UnityEngine;

public class menumanager : MonoBehaviour {


	public GameObject Menupanel;
	public GameObject levelpanel;
	public GameObject optionpanel;
	public GameObject escapepanel;
	/// <summary>
	/// Must match one of the four case labels in Update; other values leave panel visibility
	/// unchanged.
	/// </summary>
	public string panel;
	/// <summary>
	/// Static, so it survives the scene load. gamemanager sets time and enemy counts for levels 1
	/// to 10 from it, and unlock keys for 1 to 14.
	/// </summary>
	public static int levelno;
	public GameObject loading;


	void Start() {
		if (GoogleAnalytics.instance)
		{
			GoogleAnalytics.instance.LogScreen ("levelselection");
			
		}
	
		AdmobAd.Instance().LoadInterstitialAd (true);
		// iscomplete is set by gamemanager.Next and cleared again by gamemanager.Start, so this
		// choice reflects the last exit from gameplay.
		if (gamemanager.iscomplete) {
			panel="levelpanel";
		}
		else{
			panel="Menupanel";
		}
		

	}

	void Update () {

		// GetKey is true on every frame the key is held, so the escape panel overrides any other
		// panel change until the key is released.
		if (Input.GetKey(KeyCode.Escape))
		{
			
			panel="escapepanel";
			
			
		}
		// Setting every panel each frame keeps exactly one of the four visible, whichever button
		// changed panel last.
		switch (panel) {
			
		case "Menupanel":
			Menupanel.gameObject.SetActive(true);
			levelpanel.gameObject.SetActive(false);
			escapepanel.gameObject.SetActive(false);
			optionpanel.gameObject.SetActive(false);
			break;
		case "levelpanel":
			Menupanel.gameObject.SetActive(false);
			levelpanel.gameObject.SetActive(true);
			escapepanel.gameObject.SetActive(false);
			optionpanel.gameObject.SetActive(false);
			break;	
		case "escapepanel":
			Menupanel.gameObject.SetActive(false);
			levelpanel.gameObject.SetActive(false);
			escapepanel.gameObject.SetActive(true);
			optionpanel.gameObject.SetActive(false);
			break;	
		case "optionpanel":
			Menupanel.gameObject.SetActive(false);
			levelpanel.gameObject.SetActive(false);
			escapepanel.gameObject.SetActive(false);
			optionpanel.gameObject.SetActive(true);
			break;
		}
}
	public void setting(){
		AdmobAd.Instance ().ShowInterstitialAd ();
		panel = "optionpanel";
	}
	public void back(){
		AdmobAd.Instance ().ShowInterstitialAd ();
		panel = "Menupanel";
	}
	public void play(){
		
		panel="levelpanel";
	}

	public void Nobutton(){

		// Acts only while the escape panel is active; otherwise the call does nothing.
		if (escapepanel.gameObject.activeSelf) {
			AdmobAd.Instance ().ShowInterstitialAd ();
			panel = "Menupanel";
		}
	}
	/// <summary>
	/// Application.Quit has no effect in the editor.
	/// </summary>
	public void yes(){
		Application.Quit();
	}
	public void rateus(){
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
	}
	public void moregame(){
		
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	//level part

	public void level1B(){
		AdmobAd.Instance ().ShowInterstitialAd ();
		levelno=1;
		// Shown before LoadLevel, whose scene change happens only after this frame.
		this.loading.gameObject.SetActive (true);
		// Zeroing the shared statics clears counts left from a previous level.
		gamemanager.totaleagle = 0;
		gamemanager.Killed = 0;
		Application.LoadLevel("GamePlay");
	}
	public void level2B(){
		AdmobAd.Instance ().ShowInterstitialAd ();
		levelno=2;
		this.loading.gameObject.SetActive (true);
		gamemanager.totaleagle = 0;
		gamemanager.Killed = 0;
		Application.LoadLevel("GamePlay");
	}
	public void level3B(){
		AdmobAd.Instance ().ShowInterstitialAd ();
		levelno=3;
		this.loading.gameObject.SetActive (true);
		gamemanager.totaleagle = 0;
		gamemanager.Killed = 0;
		Application.LoadLevel("GamePlay");
	}
	public void level4B(){
		AdmobAd.Instance ().ShowInterstitialAd ();
		levelno=4;
		this.loading.gameObject.SetActive (true);
		gamemanager.totaleagle = 0;
		gamemanager.Killed = 0;
		Application.LoadLevel("GamePlay");
	}
	public void level5B(){
		AdmobAd.Instance ().ShowInterstitialAd ();
		levelno=5;
		this.loading.gameObject.SetActive (true);
		gamemanager.totaleagle = 0;
		gamemanager.Killed = 0;
		Application.LoadLevel("GamePlay");
	}
	public void level6B(){
		AdmobAd.Instance ().ShowInterstitialAd ();
		levelno=6;
		this.loading.gameObject.SetActive (true);
		gamemanager.totaleagle = 0;
		gamemanager.Killed = 0;
		Application.LoadLevel("GamePlay");
	}
	public void level7B(){
		AdmobAd.Instance ().ShowInterstitialAd ();
		levelno=7;
		this.loading.gameObject.SetActive (true);
		gamemanager.totaleagle = 0;
		gamemanager.Killed = 0;
		Application.LoadLevel("GamePlay");
	}
	public void level8B(){
		AdmobAd.Instance ().ShowInterstitialAd ();
		levelno=8;
		this.loading.gameObject.SetActive (true);
		gamemanager.totaleagle = 0;
		gamemanager.Killed = 0;
		Application.LoadLevel("GamePlay");
	}
	public void level9B(){
		AdmobAd.Instance ().ShowInterstitialAd ();
		levelno=9;
		this.loading.gameObject.SetActive (true);
		gamemanager.totaleagle = 0;
		gamemanager.Killed = 0;
		Application.LoadLevel("GamePlay");
	}

	public void level10B(){
		AdmobAd.Instance ().ShowInterstitialAd ();
		levelno=10;
		this.loading.gameObject.SetActive (true);
		gamemanager.totaleagle = 0;
		gamemanager.Killed = 0;
		Application.LoadLevel("GamePlay");
	}
	public void level11B(){
		// Levels 11 to 15 only set levelno and load. gamemanager.Start has no case for these
		// numbers, so its defaults of 100 seconds and 3 eagles apply.
		levelno=11;
	
		Application.LoadLevel("GamePlay");
	}
	public void level12B(){
		levelno=12;
	
		Application.LoadLevel("GamePlay");
	}
	public void level13B(){
		levelno=13;
	
		Application.LoadLevel("GamePlay");
	}
	public void level14B(){
		levelno=14;
	
		Application.LoadLevel("GamePlay");
	}
	public void level15B(){
		levelno=15;
	
		Application.LoadLevel("GamePlay");
	}
}
