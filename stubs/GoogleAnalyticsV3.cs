// Stand-in for the analytics plugin's GoogleAnalyticsV3 component: no hits are sent anywhere,
// each is printed to standard output. Only the members that Menu1 calls.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	/// <summary>The live one in the scene; it counts as null once its object is destroyed.</summary>
	public static GoogleAnalyticsV3 instance;

	void Awake()
	{
		instance = this;
	}

	public void StartSession() => print("[analytics] session started");

	public void LogScreen(string title) => print("[analytics] screen " + title);

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value) =>
		print($"[analytics] event {eventCategory} / {eventAction} / {eventLabel} / {value}");
}
