/*
 * Keeps shared store identifiers as static fields and opens store pages via Application.OpenURL.
 */
using UnityEngine;

public class GameUtilities : MonoBehaviour {
	
	public static string GAME_NAME = "Reckless Car Driving: Rolling Ball Car Crash Drive";	
	public static string PACKAGE_NAME = "com.eg.recklesscar.rollingball.carcrash";
	public static string MORE_APPS_URL = "https://play.google.com/store/apps/developer?id=Sample+Studio";

	public static void rateUsLink()
	{
		// Reads PACKAGE_NAME at each call, so reassigning it changes which listing opens.
		string url = "https://play.google.com/store/apps/details?id=" + 
			PACKAGE_NAME+"&hl=en";	
		Application.OpenURL(url);
	}

	public static void moreAppsLink()
	{
		Application.OpenURL(MORE_APPS_URL);
	}
}
