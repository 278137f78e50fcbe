// The host: plays the engine's part for the scripts. It builds the scene named on the command
// line with the inspector fields set, then runs frames for the commands read from standard input.
using System;
using System.Linq;
using UnityEngine;

const float FrameLength = 0.0625f;

switch (args.FirstOrDefault() ?? "Menu")
{
	case "Menu":
		MenuScene<Menu>("toggle", "play", "style2", "options", "close", "style5", "share", "more");
		break;
	case "Menu1":
		MenuScene<Menu1>("toggle", "play", "style2", "share", "moreApps", "style5", "style6", "style7").settingNew = true;
		new GameObject("GoogleAnalytics").AddComponent<GoogleAnalyticsV3>();
		break;
	case "Level":
		LevelScene();
		break;
	default:
		Console.WriteLine("scenes: Menu, Menu1, Level");
		return 1;
}

string line;
while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
{
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	var rest = words.Length > 1 ? line.Trim().Substring(words[0].Length).Trim() : "";
	try
	{
		switch (words.FirstOrDefault())
		{
			case null:
				break;
			case "wait":
				Run((int)Math.Round(float.Parse(rest) / FrameLength));
				break;
			case "key":
				Engine.PressKey(Enum.Parse<KeyCode>(rest));
				Run(2);
				break;
			case "click":
				Engine.Click(float.Parse(words[1]), float.Parse(words[2]));
				Run(2);
				break;
			case "screen":
				GUI.drawn.ForEach(Console.WriteLine);
				break;
			case "objects":
				Engine.scene.ForEach(o => Console.WriteLine($"{o.name} tag {o.tag} at {o.transform.position}"));
				break;
			case "kill":
				UnityEngine.Object.Destroy(Live(rest));
				break;
			case "hit":
				var target = new GameObject("target") { tag = rest };
				Live("bullet").SendMessage("OnCollisionEnter", new Collision { gameObject = target });
				UnityEngine.Object.Destroy(target);
				break;
			case "adfail":
				Live("LeadboltAd").SendMessage("onModuleFailedEvent");
				break;
			default:
				Console.WriteLine($"unknown command: {line.Trim()} (wait SECONDS, key Escape, click X Y, screen, objects, kill NAME, hit TAG, adfail)");
				break;
		}
	}
	catch (Exception e) when (e is FormatException or ArgumentException or IndexOutOfRangeException)
	{
		Console.WriteLine($"cannot do {line.Trim()}: {e.Message}");
	}
}
PlayerPrefs.Save();
return 0;

// Frames of a fixed length; a level load from a menu clears the scene and builds Level, as the
// build settings would.
static void Run(int frames)
{
	for (var i = 0; i < frames && !Engine.quitRequested; i++)
	{
		Engine.Step(FrameLength);
		if (Engine.levelRequested is 1 or 2)
		{
			Engine.Clear();
			LevelScene();
		}
	}
}

static GameObject Live(string name) => GameObject.Find(name) ?? throw new ArgumentException($"no live object {name}");

// A menu object as its inspector sets it: each Texture and AudioClip field a blank placeholder
// named after the field, and a skin with eight custom styles.
static T MenuScene<T>(params string[] styles) where T : MonoBehaviour, new()
{
	var menu = new GameObject(typeof(T).Name);
	menu.AddComponent<AudioSource>();
	var script = menu.AddComponent<T>();
	foreach (var field in typeof(T).GetFields())
	{
		if (field.FieldType == typeof(Texture))
			field.SetValue(script, new Texture { name = field.Name });
		if (field.FieldType == typeof(AudioClip))
			field.SetValue(script, new AudioClip { name = field.Name });
	}
	typeof(T).GetField("mySkin").SetValue(script, new GUISkin { customStyles = styles.Select(s => new GUIStyle { name = s }).ToArray() });
	return script;
}

static void LevelScene()
{
	var spawner = new GameObject("EnemySpawner").AddComponent<EnemySpawner>();
	for (var i = 1; i <= 17; i++)
	{
		new GameObject("Enemy_Origin_pt" + i).transform.position = new Vector3(i * 10, 0, i % 3 * 5);
		typeof(EnemySpawner).GetField("enemy" + i).SetValue(spawner, Engine.Prefab("enemy" + i, "Enemy"));
	}
	new GameObject("GameController").AddComponent<GameControllerAdPackage>();
	new GameObject("bullet").AddComponent<bullet>();
	new GameObject("LeadboltAd").AddComponent<LeadboltAd>();
}
