using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// Holds the code for the fade in effect of the Splash Screen Scene, and loads the next level
// based off a set delay.
public class SplashManager : MonoBehaviour {
    public GameObject FadeInImage;
    public float DelayTime = 2f;
    public string LoadLevelName = "MainMenu";

	// Use this for initialization
	void Start () {
        StartCoroutine(LoadNextLevel(DelayTime));
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Waits once before showing the fade image and again before loading, so the splash lasts twice
    /// DelayTime, 4 seconds by default.
    /// </summary>
    IEnumerator LoadNextLevel(float wait)
    {
        yield return new WaitForSeconds(wait);
        if(FadeInImage != null)
        {
            FadeInImage.SetActive(true);
        }
        yield return new WaitForSeconds(wait);
        Application.LoadLevel(LoadLevelName);
    }
}
