using UnityEngine;
using System.Collections;

public class loading : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Loads an interstitial first so that the show call below has an ad to display.
		AdmobAd.Instance ().LoadInterstitialAd (true);
		StartCoroutine("loadingscene");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator loadingscene(){
		print ("loading");
		if (GoogleAnalytics.instance)
		{
			GoogleAnalytics.instance.LogScreen ("loading");
			
		}
		AdmobAd.Instance ().ShowInterstitialAd ();
		// Keeps the loading screen up for two seconds of scaled time before switching to the menu
		// scene.
		yield return new WaitForSeconds(2);
		Application.LoadLevel("Menu");
	}
}
