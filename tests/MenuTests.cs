/*
 * Drives Menu the same way and checks its Start defaults, the settings dialog that replaces the
 * main buttons, the play path to level 1 and the share and more links.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	static Menu NewMenu() => MenuObject<Menu>("toggle", "play", "style2", "options", "close", "style5", "share", "more");

	[Fact]
	public void Start_MakesMissingPrefsTrue_KeepsFalse_SavesThem_AndLoadsTheResources()
	{
		PlayerPrefs.SetString("SoundOn", "False");
		// Preset to 0 so the check below shows that Start sets it back to 1.
		Time.timeScale = 0;
		var menu = NewMenu();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.Contains("MusicOn=True", Saved);
		Assert.Contains("SoundOn=False", Saved);
		Assert.Equal("close", menu.closebuttondialog.name);
		// soundPop is private, so MenuObject's GetFields, which returns only public fields, never
		// names it; its "pop up" name comes from the script itself.
		var soundPop = typeof(Menu).GetField("soundPop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		Assert.Equal("pop up", ((Texture)soundPop.GetValue(menu)).name);
	}

	[Fact]
	public void Settings_OpenFlipAndSaveBothPrefs_SwitchTheMusic_AndClose()
	{
		var menu = NewMenu();
		Assert.False(Shows("settingDialog"));
		Click("options");
		Assert.True(Shows("settingDialog"));
		Assert.False(Shows("play"));
		Click("musicOnText");
		Assert.Contains("MusicOn=False", Saved);
		// Here music is switched through the AudioSource's enabled flag, not the listener volume
		// as in Menu1.
		Assert.False(menu.GetComponent<AudioSource>().enabled);
		Click("musicOffText");
		Assert.Contains("MusicOn=True", Saved);
		Assert.True(menu.GetComponent<AudioSource>().enabled);
		Click("texSoundOn");
		Assert.Contains("SoundOn=False", Saved);
		Click("texSoundOff");
		Assert.Contains("SoundOn=True", Saved);
		Click("close");
		Assert.False(Shows("settingDialog"));
		Assert.True(Shows("play"));
	}

	[Theory]
	[InlineData("True", true)]
	[InlineData("False", false)]
	public void Play_ClicksOnlyWithSoundOn_StartsTheIndicator_AndLoadsLevel1(string soundOn, bool clicks)
	{
		PlayerPrefs.SetString("SoundOn", soundOn);
		NewMenu();
		Click("play");
		// The click sound is expected only with SoundOn "True"; the indicator and the level 1
		// request come either way.
		Assert.Equal(clicks, Printed.Contains("[engine] play sound click at volume scale 2"));
		Assert.Contains("[engine] activity indicator started (Large)", Printed);
		Assert.Equal(1, Engine.levelRequested);
	}

	[Fact]
	public void ShareAndMore_OpenTheirUrls()
	{
		NewMenu();
		Click("share");
		Assert.Contains("[engine] open URL http://www.facebook.com/sharer.php?u=", Printed);
		Click("addmore");
		Assert.Contains("[engine] open URL https://play.google.com/store/search?q=", Printed);
	}

	[Fact]
	public void QuitDialog_HidesTheMenu_YesClosesIt_NoQuits()
	{
		NewMenu();
		CheckQuitDialog();
	}
}
