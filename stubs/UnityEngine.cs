// Stand-in for the Unity engine (UnityEngine): only the members that this project's scripts call,
// written from those calls, plus Engine, the host's side that runs frames as the player loop does.
// It renders nothing: GUI keeps what the last OnGUI drew, and what the engine or the device would
// show or do outside the scripts prints one line to standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains((float x, float y) point) =>
			point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;

		public override string ToString() => FormattableString.Invariant($"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})");
	}

	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>A destroyed object counts as null, as in the engine.</summary>
		public static implicit operator bool(Object obj) => !(obj is null) && !obj.destroyed;
		public static bool operator ==(Object a, Object b) => a || b ? ReferenceEquals(a, b) : true;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => other is Object obj && this == obj;
		public override int GetHashCode() => base.GetHashCode();

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is Component component)
				component.gameObject.components.Remove(component);
			if (obj is GameObject gameObject)
			{
				Engine.scene.Remove(gameObject);
				gameObject.components.ForEach(c => c.destroyed = true);
			}
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Engine.scene.Add(this);
		}

		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.name == name);

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			(component as MonoBehaviour)?.Call("Awake");
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>Calls that method, public or private, on each script of this object that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
				script.Call(methodName, value);
		}
	}

	public class Transform
	{
		public Vector3 position;
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs that method after that many seconds of scaled time.</summary>
		public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.now + time));

		/// <summary>Runs the routine to its first yield now, and on in later frames.</summary>
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);

		public static void print(object message) => Console.WriteLine(message);

		/// <summary>An exception in a script is written out and the game goes on, as in the engine.</summary>
		internal void Call(string methodName, object value = null)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
			catch (Exception e)
			{
				Console.WriteLine($"{e.GetType().Name} in {GetType().Name}.{methodName}: {e.Message}");
			}
		}
	}

	public class Texture : Object { }

	public class AudioClip : Object { }

	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public enum KeyCode { Escape = 27 }

	public enum RuntimePlatform { WindowsEditor = 7, LinuxPlayer = 13 }

	public enum AndroidActivityIndicatorStyle { Large }

	/// <summary>What one GUI call drew: a texture, or a button with its texture, text or style name.</summary>
	public sealed record Drawn(string kind, string name, Rect position)
	{
		public override string ToString() => $"{kind} {name} at {position}";
	}

	public static class GUI
	{
		public static GUISkin skin;
		/// <summary>What the last OnGUI drew, in order.</summary>
		public static readonly List<Drawn> drawn = new List<Drawn>();
		internal static bool clickTaken;

		public static void DrawTexture(Rect position, Texture image) => drawn.Add(new Drawn("texture", image?.name, position));

		public static bool Button(Rect position, Texture image) => Button(position, image?.name, null);

		public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image?.name, style);

		/// <summary>True in the frame whose click lies in the rect; the first such button takes it.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			drawn.Add(new Drawn("button", string.IsNullOrEmpty(text) ? style?.name : text, position));
			if (clickTaken || Engine.frameClick is not { } click || !position.Contains(click))
				return false;
			return clickTaken = true;
		}
	}

	/// <summary>Kept in memory; Save writes them to PlayerPrefs.txt beside the program, read back at the next start.</summary>
	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static readonly Dictionary<string, string> values = File.Exists(file)
			? File.ReadAllLines(file).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1])
			: new Dictionary<string, string>();

		public static string GetString(string key) => values.TryGetValue(key, out var value) ? value : "";
		public static void SetString(string key, string value) => values[key] = value;
		public static int GetInt(string key) => int.TryParse(GetString(key), out var value) ? value : 0;
		public static void SetInt(string key, int value) => values[key] = value.ToString();
		public static void Save() => File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
		public static void DeleteAll() => values.Clear();
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Engine.frameKey == key;
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		public static void Quit()
		{
			Engine.quitRequested = true;
			Console.WriteLine("[engine] quit");
		}

		public static void OpenURL(string url) => Console.WriteLine("[engine] open URL " + url);

		public static void LoadLevel(int index)
		{
			Engine.levelRequested = index;
			Console.WriteLine($"[engine] load level {index}");
		}
	}

	public static class Resources
	{
		/// <summary>A Texture for a file of that name in the Resources folder beside the program, else null.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			var folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			var found = Directory.Exists(folder) && Directory.EnumerateFiles(folder).Any(f => Path.GetFileNameWithoutExtension(f) == path);
			return found && systemTypeInstance == typeof(Texture) ? new Texture { name = path } : null;
		}
	}

	public static class Handheld
	{
		static AndroidActivityIndicatorStyle? style;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) => Handheld.style = style;
		public static void StartActivityIndicator() => Console.WriteLine($"[engine] activity indicator started ({style})");
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip, float volumeScale) =>
			Console.WriteLine(FormattableString.Invariant($"[engine] play sound {clip?.name} at volume scale {volumeScale}"));
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	/// <summary>The host's side: the scene, the frame step, and the key presses, clicks, quitting and level loads.</summary>
	public static class Engine
	{
		public static readonly List<GameObject> scene = new List<GameObject>();
		public static bool quitRequested;
		public static int? levelRequested;
		internal static double now;
		internal static int frame;
		internal static readonly List<(MonoBehaviour target, string method, double due)> invokes = new();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, double resume, int frame)> coroutines = new();
		static KeyCode? pressedKey;
		static (float x, float y)? pressedClick;
		internal static KeyCode? frameKey;
		internal static (float x, float y)? frameClick;

		/// <summary>That key goes down in the next frame.</summary>
		public static void PressKey(KeyCode key) => pressedKey = key;

		/// <summary>A click at that screen point (from the top left) in the next frame.</summary>
		public static void Click(float x, float y) => pressedClick = (x, y);

		/// <summary>A GameObject to instantiate from, kept out of the scene, as a prefab is.</summary>
		public static GameObject Prefab(string name, string tag)
		{
			var prefab = new GameObject(name) { tag = tag };
			scene.Remove(prefab);
			return prefab;
		}

		/// <summary>One frame: Start on new scripts, Update, due Invoke calls and coroutines, OnGUI, then the clock moves on.</summary>
		public static void Step(float deltaTime)
		{
			frame++;
			(frameKey, frameClick, pressedKey, pressedClick) = (pressedKey, pressedClick, null, null);
			var scripts = scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (var script in scripts.Where(s => !s.started))
			{
				script.started = true;
				script.Call("Start");
			}
			Send(scripts, "Update");
			foreach (var call in invokes.Where(c => c.due <= now).ToList())
			{
				invokes.Remove(call);
				if (call.target)
					call.target.Call(call.method);
			}
			foreach (var coroutine in coroutines.Where(c => c.frame < frame && c.resume <= now).ToList())
			{
				coroutines.Remove(coroutine);
				if (coroutine.owner)
					Resume(coroutine.owner, coroutine.routine);
			}
			GUI.drawn.Clear();
			GUI.clickTaken = false;
			Send(scripts, "OnGUI");
			now += deltaTime * Time.timeScale;
		}

		static void Send(List<MonoBehaviour> scripts, string methodName)
		{
			foreach (var script in scripts)
				if (script && script.enabled)
					script.Call(methodName);
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				coroutines.Add((owner, routine, now + (routine.Current is WaitForSeconds wait ? wait.seconds : 0), frame));
		}

		/// <summary>Destroys the whole scene and forgets pending calls, input, quitting and level loads.</summary>
		public static void Clear()
		{
			scene.ToList().ForEach(Object.Destroy);
			invokes.Clear();
			coroutines.Clear();
			GUI.drawn.Clear();
			(pressedKey, pressedClick, quitRequested, levelRequested, Time.timeScale) = (null, null, false, null, 1);
		}
	}
}
