/*
 * Draws the main menu with Unity's immediate-mode GUI and keeps music and sound preferences as
 * "True"/"False" strings in PlayerPrefs. Start normalizes both keys, Update turns the MusicOn key
 * into the global listener volume and toggles the static isQuit flag on Escape, and OnGUI reads
 * these values on each GUI event to draw an optional settings panel and then either the menu
 * buttons or a quit dialog. All rectangles are fractions of the screen size captured at
 * construction.
 */
using System.Collections;

[System.Serializable]
public class Menu1 : UnityEngine.MonoBehaviour
{
	
	public UnityEngine.Texture GameTitle;

	public UnityEngine.Texture musicOnText;

	public UnityEngine.Texture musicOffText;

	public UnityEngine.Texture texSoundOn;

	public UnityEngine.Texture texSoundOff;

	public UnityEngine.Texture texQuit;

	public UnityEngine.Texture BG;

	public UnityEngine.Texture Name;

	public UnityEngine.Texture soundPop;

	public UnityEngine.Texture closebuttondialog;

	public UnityEngine.GUISkin mySkin;

	public UnityEngine.GameObject textur;

	/// <summary>
	/// Every GUI rect is a fraction of SW and SH, e.g. at 1280x720 a width of SW * 0.18f is 230.4
	/// pixels.
	/// </summary>
	private float SW;

	private float SH;

	private bool soundSetting;

	public UnityEngine.Texture texNo;

	public UnityEngine.Texture texYes;

	/// <summary>
	/// Static and not serialized, so the flag is shared by every instance. While it is true, OnGUI
	/// shows the quit dialog instead of the menu buttons.
	/// </summary>
	[System.NonSerialized]
	public static bool isQuit;

	private bool istexTryMe;

	public UnityEngine.Texture helpImg;

	public bool helpButton;

	public UnityEngine.AudioClip buttonClick;

	public bool closeDialog;

	/// <summary>
	/// When true, OnGUI draws the settings panel on top of whatever else is shown. The panel's
	/// close button sets it back to false.
	/// </summary>
	public bool settingNew;

	public UnityEngine.Texture soundDialogue;

	public UnityEngine.Texture closeBtn;

	private UnityEngine.Rect rectTryMe;

	public Menu1()
	{
		this.SW = UnityEngine.Screen.width;
		this.SH = UnityEngine.Screen.height;
		this.istexTryMe = true;
		this.closeDialog = true;
		// A square at the bottom-left corner whose side is 25.6% of screen height, e.g. at height
		// 720 the side is 184.32 and y is 535.68.
		this.rectTryMe = new UnityEngine.Rect(0, UnityEngine.Screen.height - UnityEngine.Screen.height * 0.256f, UnityEngine.Screen.height * 0.256f, UnityEngine.Screen.height * 0.256f);
		
	}

	public virtual void Start()
	{
		if (GoogleAnalyticsV3.instance)
		{
			GoogleAnalyticsV3.instance.StartSession();
			GoogleAnalyticsV3.instance.LogScreen("Main Menu");
		}
		// The two-second delay runs on scaled time, so it needs the timeScale of 1 set on the next
		// line to fire.
		base.Invoke("ads_ftn", 2f);
		UnityEngine.Time.timeScale = 1f;
		// GetString returns an empty string for a missing key, so any value other than "False" is
		// stored as "True". Music and sound therefore default to on.
		if (UnityEngine.PlayerPrefs.GetString("MusicOn") == "False")
		{
			UnityEngine.PlayerPrefs.SetString("MusicOn", "False");
			UnityEngine.PlayerPrefs.Save();
		}
		else
		{
			UnityEngine.PlayerPrefs.SetString("MusicOn", "True");
			UnityEngine.PlayerPrefs.Save();
		}
		if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "False")
		{
			UnityEngine.PlayerPrefs.SetString("SoundOn", "False");
			UnityEngine.PlayerPrefs.Save();
		}
		else
		{
			UnityEngine.PlayerPrefs.SetString("SoundOn", "True");
			UnityEngine.PlayerPrefs.Save();
		}
		this.LoadMyResources();
	}

	public virtual void ads_ftn()
	{
		UnityEngine.PlayerPrefs.SetInt("Load", 1);
	}

	/// <summary>
	/// Only MusicOn drives the listener volume here. If the key held neither string, the volume
	/// would stay unchanged, but Start has already limited it to those two values.
	/// </summary>
	public virtual void Update()
	{
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			Menu1.isQuit = !Menu1.isQuit;
		}
		if (UnityEngine.PlayerPrefs.GetString("MusicOn") == "True")
		{
			UnityEngine.AudioListener.volume = 1f;
		}
		if (UnityEngine.PlayerPrefs.GetString("MusicOn") == "False")
		{
			UnityEngine.AudioListener.volume = 0f;
		}
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = this.mySkin;
		
		// The panel is drawn before the menu or quit dialog, and those are still drawn while it is
		// open.
		if(settingNew){
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.SW  * 0.1f, this.SH * 0.1f, this.SW * 0.7f,this.SH * 0.7f),this.soundDialogue);
			if (UnityEngine.PlayerPrefs.GetString("MusicOn") == "True")
			{
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.SW * 0.6f, this.SH * 0.28f, this.SW * 0.09f, this.SH * 0.13f), this.musicOnText, this.mySkin.customStyles[0]))
				{
					UnityEngine.PlayerPrefs.SetString("MusicOn", "False");
					UnityEngine.PlayerPrefs.Save();
				}
			}
			else
			{			
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.SW * 0.6f, this.SH * 0.28f, this.SW * 0.09f, this.SH * 0.13f), this.musicOffText, this.mySkin.customStyles[0]))
				{
					// The click sound plays only when switching a setting on. Each toggle saves at
					// once, and Update applies the music change on the next frame.
					this.audio.PlayOneShot(this.buttonClick, 2f);
					UnityEngine.PlayerPrefs.SetString("MusicOn", "True");
					UnityEngine.PlayerPrefs.Save();
				}
			}
			if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "True")
			{
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.SW * 0.6f, this.SH * 0.58f, this.SW * 0.09f, this.SH * 0.13f), this.texSoundOn, this.mySkin.customStyles[0]))
				{
					UnityEngine.PlayerPrefs.SetString("SoundOn", "False");
					UnityEngine.PlayerPrefs.Save();
				}
			}
			else
			{

				if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.SW * 0.6f, this.SH * 0.58f, this.SW * 0.09f, this.SH * 0.13f), this.texSoundOff, this.mySkin.customStyles[0]))
				{
					this.audio.PlayOneShot(this.buttonClick, 2f);
					UnityEngine.PlayerPrefs.SetString("SoundOn", "True");
					UnityEngine.PlayerPrefs.Save();
				}
			}
			if(UnityEngine.GUI.Button(new UnityEngine.Rect(this.SW * 0.9f, this.SH * 0.1f, this.SW * 0.05f, this.SH * 0.05f),this.closeBtn)){
				this.settingNew = false;
			}
		}
		
		

		
		// isQuit chooses between the menu buttons and the quit dialog on each GUI event.
		if (!Menu1.isQuit)
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.SW * 0.3f, this.SH * 0.05f, this.SW * 0.5f, this.SH * 0.2f), this.Name);
			
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.SW * 0, this.SH * 0, this.SW * 0.28f, this.SH * 1), this.BG);

			// The buttons have empty labels, so their look comes entirely from
			// mySkin.customStyles. Indices 1, 3 and 4 are used, so the skin needs at least five
			// custom styles.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.SW * 0.05f, this.SH * 0.25f, this.SW * 0.18f, this.SH * 0.12f),string.Empty, this.mySkin.customStyles[1]))
			{


				if (GoogleAnalyticsV3.instance)
				{
					GoogleAnalyticsV3.instance.LogEvent("Wild Animal Hunting", "Main Menu", "Play Level Button", 1);
				}

				// Starts the activity-indicator coroutine, then loads the scene at build index 2.
				StartCoroutine(Load());
				UnityEngine.Application.LoadLevel(2);
			}

			if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.SW * 0.05f, this.SH * 0.40f, this.SW * 0.18f, this.SH * 0.11f),string.Empty, this.mySkin.customStyles[4]))
			{


				if (GoogleAnalyticsV3.instance)
				{
					GoogleAnalyticsV3.instance.LogEvent("Wild Animal Hunting", "Main Menu", "MoreApps Button", 1);
				}
				// The store page opens only when not running in the Windows editor.
				if (UnityEngine.Application.platform != UnityEngine.RuntimePlatform.WindowsEditor)
					{
						UnityEngine.Application.OpenURL("https://play.google.com/store/apps/developer?id=QuadeTix+Studios");
					}
				
			}

			if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.SW * 0.05f, this.SH * 0.53f, this.SW * 0.18f, this.SH * 0.11f),string.Empty, this.mySkin.customStyles[3]))
			{
				

				if (GoogleAnalyticsV3.instance)
				{
					GoogleAnalyticsV3.instance.LogEvent("Wild Animal Hunting", "Main Menu", "Share Button", 1);
				}
				// The app's store link is escaped so that it forms a single query value of the
				// share link.
				UnityEngine.Application.OpenURL("http://www.facebook.com/sharer.php?u=" + System.Uri.EscapeDataString("https://play.google.com/store/apps/details?id=com.quadetix.wild"));
			}
		}
		else
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.SW * 0.2f, this.SH * 0.2f, this.SW * 0.6f, this.SH * 0.6f), this.texQuit);
			
			// The button drawn with texNo quits the application, and the button drawn with texYes
			// clears isQuit to return to the menu.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.SW * 0.29f, this.SH * 0.618f, this.SW * 0.15f, this.SH * 0.07f), this.texNo, this.mySkin.customStyles[0]))
			{
				UnityEngine.Application.Quit();
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.SW * 0.675f, this.SH * 0.618f, this.SW * 0.11f, this.SH * 0.07f), this.texYes, this.mySkin.customStyles[0]))
			{
				Menu1.isQuit = false;
			}
	
			// This runs on every OnGUI call while the dialog is shown, not only on a click.
			UnityEngine.MonoBehaviour.print("Yes button clicked");
		}
	}

		public virtual void LoadMyResources()
	{
		
	}
	


	/// <summary>
	/// Shows the large Android activity indicator, waits zero seconds once, then ends without
	/// stopping the indicator.
	/// </summary>
	public virtual IEnumerator Load()
	{
		UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
		UnityEngine.Handheld.StartActivityIndicator();
		yield return new UnityEngine.WaitForSeconds(0f);

	}

	public virtual void Main()
	{

	}
}
