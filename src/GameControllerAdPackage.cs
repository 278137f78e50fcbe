/*
 * Start zeroes the Pause, GameOver and LevelClear preference ints. The first Update sets each to 1
 * and clears its bool, so later frames write nothing.
 */
using UnityEngine;
using System;

[System.Serializable]
public class GameControllerAdPackage : MonoBehaviour {
	bool pauseAd=true;
	bool gameOverAd=true;
	bool levelClearAd=true;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt ("Pause",0);
		PlayerPrefs.SetInt ("GameOver",0);
		PlayerPrefs.SetInt ("LevelClear",0);
	}
	
	// Update is called once per frame
	void Update () {
	if(pauseAd){
		PlayerPrefs.SetInt ("Pause",1);
		pauseAd=false;
	}
	if(gameOverAd){
		PlayerPrefs.SetInt ("GameOver",1);
		gameOverAd=false;
	}
	if(levelClearAd){
		PlayerPrefs.SetInt ("LevelClear",1);
		levelClearAd=false;
	}
	}
}
