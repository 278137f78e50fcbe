/*
 * Drives Menu1 through MenuObject, clicks and key presses, and checks its prefs, the saved file,
 * the analytics and engine lines it prints and the level it asks for.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Menu1Tests : SceneTest
{
	static Menu1 NewMenu1(bool analytics = true)
	{
		// Added first, so its Awake sets GoogleAnalyticsV3.instance before MenuObject's frame runs
		// Menu1's Start; without it, instance stays null or holds a destroyed object from an
		// earlier test, which also counts as null.
		if (analytics)
			new GameObject("analytics").AddComponent<GoogleAnalyticsV3>();
		return MenuObject<Menu1>("toggle", "play", "style2", "share", "moreApps", "style5", "style6", "style7");
	}

	/// <summary>
	/// Text split on the phrase has one more piece than there are matches, e.g. "x a x" split on
	/// "x" gives three pieces, so two matches.
	/// </summary>
	int Count(string text) => Printed.Split(text).Length - 1;

	[Fact]
	public void Start_LogsTheSession_SetsThePrefs_AndStoresLoadTwoSecondsLater()
	{
		PlayerPrefs.SetString("MusicOn", "False");
		NewMenu1();
		Assert.Contains("[analytics] session started", Printed);
		Assert.Contains("[analytics] screen Main Menu", Printed);
		Assert.Equal(new[] { "MusicOn=False", "SoundOn=True" }, Saved.Where(line => line.Contains("On=")));
		// MenuObject's frame ran Start at clock n and ended at n+1; this frame checks n+1, and the
		// next checks n+2, which is when Load turns 1.
		Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("Load"));
		Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("Load"));
	}

	[Fact]
	public void WithoutAnalytics_StartsAndPlaysAllTheSame()
	{
		NewMenu1(analytics: false);
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Click("play");
		Assert.Equal(2, Engine.levelRequested);
		Assert.DoesNotContain("[analytics]", Printed);
	}

	[Fact]
	public void Settings_FlipAndSaveBothPrefs_ClickOnlyWhenSwitchingOn_SetTheVolume_AndClose()
	{
		var menu = NewMenu1();
		menu.settingNew = true;
		Frame();
		Click("musicOnText");
		Assert.Contains("MusicOn=False", Saved);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0, Count("play sound"));
		// Only switching music on plays the click, at volume scale 2.
		Click("musicOffText");
		Assert.Contains("MusicOn=True", Saved);
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(1, Count("[engine] play sound click at volume scale 2"));
		Click("texSoundOn");
		Assert.Contains("SoundOn=False", Saved);
		Assert.Equal(1, Count("play sound"));
		Click("texSoundOff");
		Assert.Contains("SoundOn=True", Saved);
		Assert.Equal(2, Count("play sound"));
		Click("closeBtn");
		Assert.False(menu.settingNew);
		Assert.False(Shows("soundDialogue"));
	}

	[Fact]
	public void Play_LogsTheEvent_StartsTheIndicator_AndLoadsLevel2()
	{
		NewMenu1();
		Click("play");
		Assert.Contains("/ Main Menu / Play Level Button / 1", Printed);
		Assert.Contains("[engine] activity indicator started (Large)", Printed);
		Assert.Equal(2, Engine.levelRequested);
	}

	[Fact]
	public void MoreAppsAndShare_LogTheirEvents_AndOpenTheirUrls_MoreAppsNotInTheEditor()
	{
		NewMenu1();
		Click("moreApps");
		Assert.Contains("/ Main Menu / MoreApps Button / 1", Printed);
		Assert.Contains("[engine] open URL https://play.google.com/store/apps/developer?id=", Printed);
		Click("share");
		Assert.Contains("/ Main Menu / Share Button / 1", Printed);
		Assert.Contains("[engine] open URL http://www.facebook.com/sharer.php?u=https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3Dcom.quadetix.wild", Printed);
		Application.platform = RuntimePlatform.WindowsEditor;
		// In the editor the event is still logged but no URL opens: the two opens counted are the
		// first More Apps click and Share.
		Click("moreApps");
		Assert.Equal(2, Count("MoreApps Button"));
		Assert.Equal(2, Count("open URL"));
	}

	[Fact]
	public void QuitDialog_HidesTheMenu_YesClosesIt_NoQuits()
	{
		NewMenu1();
		CheckQuitDialog();
	}
}
