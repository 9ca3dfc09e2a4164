// Stand-in for the AdMob ad plug-in: no ad service is reached; a shown interstitial is a printed line.
using System;

public class AdmobAd
{
	static AdmobAd instance = new AdmobAd();
	bool loaded;

	public static AdmobAd Instance() => instance;

	public void LoadInterstitialAd(bool _) => loaded = true;

	public void ShowInterstitialAd()
	{
		if (!loaded)
			return;
		loaded = false;
		Console.WriteLine("ad: interstitial shown");
	}
}
