/*
 * Runs one gameplay level. Start reads the static menumanager.levelno to pick a time limit and
 * enemy count. It loads the CROW prefab from Resources and spawns one copy at each of the first
 * Totalenemy points, named p1 to p12. Each frame, Update shows the panel named by the panel string
 * and counts the timer down. Once totaleagle reaches zero with time left, Update starts a delayed
 * switch to the level-complete panel and sets a PlayerPrefs flag for the next level. The static
 * totaleagle, Killed and iscomplete are shared with menumanager, which zeroes totaleagle and
 * Killed before loading this scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class gamemanager : MonoBehaviour {

	public GameObject gamepanel;
	public GameObject pausepanel;
	public GameObject levelcompletepanel;
	public GameObject gameoverpanel;
	/// <summary>
	/// Update compares this against four exact strings; any other value leaves every panel as it
	/// is.
	/// </summary>
	public string panel;

	public GameObject CROW;
	public GameObject[] points;
	/// <summary>
	/// Static, so it outlives scene loads; reaching zero while timer is above zero triggers level
	/// completion.
	/// </summary>
	public static int totaleagle;
	public int Remain;
	/// <summary>
	/// Static kill count shared across scenes; Remain subtracts it from totaleagle.
	/// </summary>
	public static int Killed;

	private float counter;
	public float timer;
	public Text timerText;
	public int Totalenemy;
	/// <summary>
	/// Set by Next so the menu scene opens on the level panel instead of the main menu; Start
	/// clears it here.
	/// </summary>
	public static bool iscomplete;
	public Text Eagle;
	public GameObject cfpp;
	private bool togle;

	public GameObject player;
	public GameObject loading;
	/// <summary>
	/// Starts at 6, so the timed block in Update runs only while spawnpoint is at most Totalenemy.
	/// </summary>
	public int spawnpoint=6;

	void Start()
	{
		
		if (GoogleAnalytics.instance)
		{
			GoogleAnalytics.instance.LogScreen ("gameplay");
			
		}

		Time.timeScale = 1;
		// Defaults used when levelno matches none of the cases below: 100 seconds and 3 eagles,
		// with Totalenemy left at its inspector value.
		totaleagle = 3;
		timer = 100.0f;
		player = GameObject.FindGameObjectWithTag ("Player");
		
		togle = true;
		AdmobAd.Instance ().LoadInterstitialAd (true);
		iscomplete=false;

		CROW= (GameObject)Resources.Load ("CROW", typeof(GameObject));
		// Looks up scene objects p1 to p12; a name not found leaves null in that slot.
		points = new GameObject[12];
		for(int i=0;i<points.Length;i++){
			
			points[i]=GameObject.Find("p"+(i+1));
		}
		// Levels 1 to 10 each set the time, and keep totaleagle equal to Totalenemy, one per
		// spawned crow.
		if(menumanager.levelno==1){
			
			timer=50;
			totaleagle=2;
			Totalenemy=2;

		}
		else if(menumanager.levelno==2){
			
			timer=70;
			totaleagle=4;
			Totalenemy=4;
			
		}
		else if(menumanager.levelno==3){
			
			timer=75;
			totaleagle=5;
			Totalenemy=5;
			
		}
		else if(menumanager.levelno==4){
			
			timer=90;
			totaleagle=6;
			Totalenemy=6;
			
		}
		else if(menumanager.levelno==5){
			
			timer=90;
			totaleagle=7;
			Totalenemy=7;
			
		}
		else if(menumanager.levelno==6){
			
			timer=100;
			totaleagle=8;
			Totalenemy=8;
			
		}
		else if(menumanager.levelno==7){
			
			timer=100;
			totaleagle=9;
			Totalenemy=9;
			
		}
		else if(menumanager.levelno==8){
			
			timer=100;
			totaleagle=10;
			Totalenemy=10;
			
		}
		else if(menumanager.levelno==9){
			
			timer=105;
			totaleagle=11;
			Totalenemy=11;
			
		}
		else if(menumanager.levelno==10){
			
			timer=105;
			totaleagle=12;
			Totalenemy=12;
			
		}
		
		// Crow i uses points[i], so Totalenemy must not exceed the 12 points.
		for (int i = 0; i < Totalenemy; i++) {
			
			Instantiate(CROW,points[i].transform.position,points[i].transform.rotation);
		}
	}
	
	void Update() {

		// The displayed count is totaleagle, not Remain.
		Eagle.text = totaleagle.ToString ();
		// Each case turns on exactly one panel. The pause, complete and game-over cases also set
		// timeScale to 0, which only resume (or a fresh Start) sets back to 1.
		switch (panel) {
			
		case "gamepanel":
			
			player.gameObject.SetActive (true);
			gamepanel.gameObject.SetActive (true);
			pausepanel.gameObject.SetActive (false);
			levelcompletepanel.gameObject.SetActive (false);
			gameoverpanel.gameObject.SetActive (false);
			cfpp.gameObject.SetActive (true);
			break;
		
		case "pausepanel":
			Time.timeScale=0.0f;
			player.gameObject.SetActive (false);
			gamepanel.gameObject.SetActive (false);
			pausepanel.gameObject.SetActive (true);
			levelcompletepanel.gameObject.SetActive (false);
			gameoverpanel.gameObject.SetActive (false);
			cfpp.gameObject.SetActive (false);
			break;
		case "levelcompletepanel":
			Time.timeScale=0.0f;
			player.gameObject.SetActive (false);
			gamepanel.gameObject.SetActive (false);
			pausepanel.gameObject.SetActive (false);
			levelcompletepanel.gameObject.SetActive (true);
			gameoverpanel.gameObject.SetActive (false);
			cfpp.gameObject.SetActive (false);
			break;
		
		case "gameoverpanel":
			Time.timeScale=0.0f;
			player.gameObject.SetActive (false);
			gamepanel.gameObject.SetActive (false);
			pausepanel.gameObject.SetActive (false);
			levelcompletepanel.gameObject.SetActive (false);
			gameoverpanel.gameObject.SetActive (true);
			cfpp.gameObject.SetActive (false);
			break;
		}


		// Counts down while at least 0.1 seconds remain. Any value under 0.1 is also under 1, so
		// the else branch then always switches to game over.
		if (timer >= 0.1) {
		
			timer -= Time.deltaTime;
		} else if (timer < 1) {
			panel="gameoverpanel";
		}


		// For example, 75.4 seconds shows as "1:15"; the seconds are floored like the minutes and
		// shown as two digits, so 65 seconds shows as "1:05".
		int minutes=Mathf.FloorToInt( timer/ 60F);
		float seconds= timer % 60;
		timerText.text = minutes + ":" + Mathf.FloorToInt(seconds).ToString("00");


		// For example, totaleagle 5 and Killed 2 give Remain 3.
		Remain = totaleagle - Killed;


	

		// The condition stays true on later frames, because timeScale 0 stops the timer. So the
		// coroutine is started and the key written again each frame until the scene changes.
		if (totaleagle == 0&&timer>0) {
			

			StartCoroutine("levelcomplet");

			// Completing level n writes key "level(n+1)" as 1 for n from 1 to 14; for example,
			// level 3 sets "level4".
			if(menumanager.levelno==1){
				PlayerPrefs.SetInt("level2",1);
			}
			else if(menumanager.levelno==2){
				PlayerPrefs.SetInt("level3",1);
				
			}
			else if(menumanager.levelno==3){
				PlayerPrefs.SetInt("level4",1);
				
			}
			else if(menumanager.levelno==4){
				PlayerPrefs.SetInt("level5",1);
				
			}
			else if(menumanager.levelno==5){
				PlayerPrefs.SetInt("level6",1);
				
			}
			else if(menumanager.levelno==6){
				PlayerPrefs.SetInt("level7",1);
				
			}
			else if(menumanager.levelno==7){
				PlayerPrefs.SetInt("level8",1);
				
			}
			else if(menumanager.levelno==8){
				PlayerPrefs.SetInt("level9",1);
				
			}
			else if(menumanager.levelno==9){
				PlayerPrefs.SetInt("level10",1);
				
			}
			else if(menumanager.levelno==10){
				PlayerPrefs.SetInt("level11",1);
				
			}
			else if(menumanager.levelno==11){
				PlayerPrefs.SetInt("level12",1);
				
			}
			else if(menumanager.levelno==12){
				PlayerPrefs.SetInt("level13",1);
				
			}
			else if(menumanager.levelno==13){
				PlayerPrefs.SetInt("level14",1);
				
			}
			else if(menumanager.levelno==14){
				PlayerPrefs.SetInt("level15",1);
				
			}

		}

		// Each tick raises spawnpoint by one, so from 6 it takes Totalenemy - 5 ticks to stop. For
		// example, with Totalenemy 8, spawnpoint goes 6, 7, 8, 9, giving three ticks.
		if (spawnpoint <= Totalenemy) {
			
			float timebetenems = 4;

			counter += Time.deltaTime;
			// Strict comparison, so a tick needs more than 4 seconds of scaled time. Resetting
			// counter to 0 drops any overshoot.
			if (timebetenems < counter) {
				spawnpoint++;
				
				EAGLEflying();
				counter = 0;
				
			}
			
		} 


	
	}


	void EAGLEflying(){

		
		// Random.Range with ints excludes the maximum, giving 0 to points.Length - 1.
		int i = Random.Range(0, points.Length);
		
	}


	public void pause(){
		panel = "pausepanel";
	}
	/// <summary>
	/// LoadLevel takes effect after this frame, so the resets below still run first; the reloaded
	/// scene's Start then sets totaleagle and Totalenemy again.
	/// </summary>
	public void restart(){
		AdmobAd.Instance ().ShowInterstitialAd ();
		Application.LoadLevel (Application.loadedLevel);
		Totalenemy=0;
		totaleagle = 0;
		Killed = 0;
	}
	public void Mainmenu(){
		AdmobAd.Instance ().ShowInterstitialAd ();
		
		
		Application.LoadLevel ("Menu");
	}
	public void Next(){
		AdmobAd.Instance ().ShowInterstitialAd ();
		Totalenemy=0;
		totaleagle = 0;
		Killed = 0;
		// Read by menumanager.Start to open the level panel when Menu loads.
		iscomplete = true;
		Application.LoadLevel ("Menu");
		
	}
	public void resume(){
		AdmobAd.Instance ().ShowInterstitialAd ();
		// Lets timer and the spawn counter advance again after a pause.
		Time.timeScale = 1;
		panel = "gamepanel";
	}
	/// <summary>
	/// WaitForSeconds uses scaled time, so this delay cannot end while timeScale is 0.
	/// </summary>
	IEnumerator levelcomplet(){
		
		yield return new WaitForSeconds(1);
		panel="levelcompletepanel";
	}
	/// <summary>
	/// Same pattern as levelcomplet, with a two-second delay ending on the game-over panel.
	/// </summary>
	IEnumerator Gameover(){
		
		yield return new WaitForSeconds(2);
		panel="gameoverpanel";
	}


}
