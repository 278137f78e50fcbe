using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with no prefs, and reads what the scripts and the engine
/// print. The scripts are driven as the engine drives them: frames, key presses and clicks.
/// </summary>
public abstract class SceneTest
{
	protected readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
		Engine.Clear();
		PlayerPrefs.DeleteAll();
		File.Delete(SavedFile);
		Menu.isQuit = Menu1.isQuit = false;
		Application.platform = RuntimePlatform.LinuxPlayer;
		AudioListener.volume = 1;
		System.Console.SetOut(output);
	}

	protected string Printed => output.ToString();

	static readonly string SavedFile = Path.Combine(System.AppContext.BaseDirectory, "PlayerPrefs.txt");

	protected static string[] Saved => File.ReadAllLines(SavedFile);

	protected static void Frame() => Engine.Step(1);

	/// <summary>A menu with an AudioSource, as the inspector sets it: textures and clip named after their fields.</summary>
	protected static T MenuObject<T>(params string[] styles) where T : MonoBehaviour, new()
	{
		var menuObject = new GameObject("menu");
		menuObject.AddComponent<AudioSource>();
		var menu = menuObject.AddComponent<T>();
		foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(Texture)))
			field.SetValue(menu, new Texture { name = field.Name });
		typeof(T).GetField("buttonClick").SetValue(menu, new AudioClip { name = "click" });
		typeof(T).GetField("mySkin").SetValue(menu, new GUISkin { customStyles = styles.Select(s => new GUIStyle { name = s }).ToArray() });
		Frame();
		return menu;
	}

	protected static bool Shows(string name) => GUI.drawn.Any(d => d.name == name);

	/// <summary>Clicks the middle of the button of that name, then runs one frame more to show the result.</summary>
	protected static void Click(string name)
	{
		var button = GUI.drawn.Last(d => d.kind == "button" && d.name == name).position;
		Engine.Click(button.x + button.width / 2, button.y + button.height / 2);
		Frame();
		Frame();
	}

	protected static void Press(KeyCode key)
	{
		Engine.PressKey(key);
		Frame();
	}

	/// <summary>Escape opens the quit dialog over the main buttons; Yes closes it, Escape toggles it, No quits.</summary>
	protected static void CheckQuitDialog()
	{
		Press(KeyCode.Escape);
		Assert.True(Shows("texQuit"));
		Assert.False(Shows("play"));
		Click("texYes");
		Assert.False(Shows("texQuit"));
		Assert.True(Shows("play"));
		Press(KeyCode.Escape);
		Press(KeyCode.Escape);
		Assert.False(Shows("texQuit"));
		Assert.False(Engine.quitRequested);
		Press(KeyCode.Escape);
		Click("texNo");
		Assert.True(Engine.quitRequested);
	}
}
