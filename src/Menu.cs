/*
 * Runs the title screen with Unity's immediate-mode GUI. Start normalizes the MusicOn and SoundOn
 * preference strings and caches the screen size. Update applies the music setting and toggles a
 * quit dialog on Escape. OnGUI draws the quit dialog, the settings dialog or the main menu on each
 * pass. The settings buttons write preferences that Update and the play button read back.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class LeadboltAd : MonoBehaviour {
		
		// Use this for initialization
		void Start () {
				
		}
		
		// Update is called once per frame
		void Update () {
		
		}
		

	public void onModuleFailedEvent() {
		loadDisplayAd();
	}
	
	/// <summary>
	/// Calls AdController in a fixed order: set up with a section id and the display type, then
	/// cache, then load. onModuleFailedEvent reuses this sequence.
	/// </summary>
	public static void loadDisplayAd()
	{
		AdController.initAdWithSectionId("YOUR_SECTION_ID", AdController.TYPE_DISPLAY);
		AdController.loadAdToCache();
		AdController.loadAd();
	}
}

[System.Serializable]
public class Menu : MonoBehaviour {
		public  Texture settingClose, spalsh,settingDialog;
	private bool isSetting=false;
	private bool isCLicked=false;
	public Texture musicOnText,musicOffText,texSoundOn,texSoundOff,texNo,texYes;
	
		public bool shared=false;
	public Texture share,addmore;
	public Texture texQuit;
	public Texture BG;
	private Texture soundPop;
	public Texture closebuttondialog;
	/// <summary>
	/// Read once in Start, so the menu layout does not follow a later resolution or orientation
	/// change. The share buttons read Screen directly instead.
	/// </summary>
	private float SW,SH;
	public GUISkin mySkin;
	private bool soundSetting=false;
	/// <summary>
	/// Static, so it is shared by every Menu and kept across scene loads within one run.
	/// </summary>
	public static bool isQuit=false;
	private bool istexTryMe=true;

		public AudioClip buttonClick;
		public bool closeDialog=true;
		// Use this for initialization
		void Start () {
		// timeScale is global, so setting it to 1 here undoes any other value an earlier scene
		// left.
		Time.timeScale=1;
				// Anything other than the exact string False, including a missing key, is
				// rewritten as True, so sound defaults to on.
				if (PlayerPrefs.GetString ("MusicOn")=="False") {
						PlayerPrefs.SetString ("MusicOn", "False");
						PlayerPrefs.Save ();
				} else {
						PlayerPrefs.SetString ("MusicOn", "True");
						PlayerPrefs.Save ();
				}
				if (PlayerPrefs.GetString ("SoundOn")=="False") {
						PlayerPrefs.SetString ("SoundOn", "False");
						PlayerPrefs.Save ();
				} else {
						PlayerPrefs.SetString ("SoundOn", "True");
						PlayerPrefs.Save ();
				}
		SW=Screen.width;
		SH=Screen.height;
		LoadMyResources();
		
				
		}
	
		// Update is called once per frame
		void Update () {
			if(Input.GetKeyDown(KeyCode.Escape))
				isQuit=!isQuit;
		    if(PlayerPrefs.GetString("MusicOn")=="True")
		    	 this.GetComponent<AudioSource>().enabled=true;
		    if(PlayerPrefs.GetString("MusicOn")=="False")
		    	 this.GetComponent<AudioSource>().enabled=false;
		}
	
		void OnGUI(){
				GUI.DrawTexture(new Rect(0,0,SW,SH),spalsh);
 		GUI.skin = mySkin;

		if(isQuit){
			GUI.DrawTexture(new Rect(SW*0.25f,SH*0.30f,SW*0.5f,SH*0.421f),texQuit);
			// Widths use SH so the buttons keep their shape across screen widths. At 1920 by 1080
			// this one is 135 by 70.2 pixels at (518.4, 667.44).
			if (GUI.Button (new Rect(SW*0.27f,SH*0.618f,SH*0.125f,SH*0.065f), texNo,mySkin.customStyles[0])) {
				 Application.Quit();
			}
			if (GUI.Button (new Rect(SW*0.65f,SH*0.62f,SH*0.125f,SH*0.065f),texYes,mySkin.customStyles[0])) {
				isQuit=false;				
			}
			print("Yes button clicked");
		}
		else{
		if(isSetting){
			GUI.DrawTexture(new Rect(SW*0.25f,SH*0.30f,SW*0.5f,SH*0.421f),settingDialog);
			// Each toggle shows the current state and flips and saves it on click. The opposite
			// texture appears on the next GUI pass, and music follows on the next Update.
			if (PlayerPrefs.GetString ("MusicOn") == "True") {
										if (GUI.Button (new Rect (SW*0.39f,SH*0.54f,SW*0.1f,SH*0.13f), musicOnText,mySkin.customStyles[0])) {
												PlayerPrefs.SetString ("MusicOn", "False");
												PlayerPrefs.Save ();
										}
								} else {
										if (GUI.Button (new Rect (SW*0.39f,SH*0.54f,SW*0.1f,SH*0.13f), musicOffText,mySkin.customStyles[0])) {
												PlayerPrefs.SetString ("MusicOn", "True");
												PlayerPrefs.Save ();
										}
								}
								if (PlayerPrefs.GetString ("SoundOn") == "True") {
										if (GUI.Button (new Rect (SW*0.54f,SH*0.54f,SW*0.1f,SH*0.13f), texSoundOn,mySkin.customStyles[0])) {
												PlayerPrefs.SetString ("SoundOn", "False");
												PlayerPrefs.Save ();
										}
								} else {
										if (GUI.Button (new Rect (SW*0.54f,SH*0.54f,SW*0.1f,SH*0.13f), texSoundOff,mySkin.customStyles[0])) {
												PlayerPrefs.SetString ("SoundOn", "True");
												PlayerPrefs.Save ();
										}
								}
					
					if (GUI.Button (new Rect(SW*0.70f,SH*0.32f,SW*0.05f,SH*0.054f),"",mySkin.customStyles[4])) {
						isSetting = false;
		}
				
		}else{
						GUI.DrawTexture(new Rect(0,0,SW,SH),BG);
						if(GUI.Button(new Rect(SW*0.12f,SH*0.58f,SW*0.18f,SH*0.1f),"",mySkin.customStyles[3]))//options button
							isSetting=true;
						if(GUI.Button(new Rect(SW*0.12f,SH*0.43f,SW*0.18f,SH*0.1f),"",mySkin.customStyles[1])){//play button
							if (PlayerPrefs.GetString ("SoundOn") == "True") {
								this.GetComponent<AudioSource>().PlayOneShot(buttonClick,2F);
							}
						// The coroutine runs up to its first yield inside StartCoroutine, so the
						// activity indicator starts before LoadLevel begins loading scene index 1.
						StartCoroutine(Load());
						Application.LoadLevel(1);
						}	
				}
		 
		// Outside the if/else, so the share and more buttons appear in every state, on top of the
		// dialogs too.
		if(GUI.Button(new Rect(Screen.width/1.2f,Screen.height/2.1f,Screen.width/8f,Screen.height/8f),share,mySkin.customStyles[6]))
			Application.OpenURL("http://www.facebook.com/sharer.php?u=" + Uri.EscapeDataString("https://play.google.com/store/apps/details?id=com.quadetix.jungle"));
	
		if(GUI.Button(new Rect(Screen.width/1.2f,Screen.height/1.5f,Screen.width/8f,Screen.height/8f),addmore,mySkin.customStyles[7]))
			Application.OpenURL("https://play.google.com/store/search?q=talbefen");
	
		}
	}

		/// <summary>
		/// Overwrites any inspector value of closebuttondialog. Resources.Load gives null when the
		/// path is missing.
		/// </summary>
		public void LoadMyResources(){
		soundPop= Resources.Load("pop up",typeof(Texture)) as Texture;

		closebuttondialog= Resources.Load("close",typeof(Texture))as Texture;
	
	}

		public IEnumerator Load() {
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		 	Handheld.StartActivityIndicator();
		 	yield return new WaitForSeconds(0);
		}
}
