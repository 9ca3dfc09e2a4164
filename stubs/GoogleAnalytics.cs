// Stand-in for the Google Analytics plug-in: nothing is sent; a logged screen is a printed line.
// Its one instance is there from the start, as the plug-in's object is in every scene.
using System;

public class GoogleAnalytics : UnityEngine.MonoBehaviour
{
	public static GoogleAnalytics instance = new GoogleAnalytics();

	public void LogScreen(string title) => Console.WriteLine("screen: " + title);
}
