// Stand-in for the Leadbolt ad plugin's AdController: no ad network is reached, each step is
// printed to standard output with the section and type it was given. Only the members that
// LeadboltAd calls.
using System;

public static class AdController
{
	public const string TYPE_DISPLAY = "display";
	static string section, type;

	public static void initAdWithSectionId(string sectionId, string adType)
	{
		(section, type) = (sectionId, adType);
		Console.WriteLine($"[ads] set up {type} ad for section {section}");
	}

	public static void loadAdToCache() => Console.WriteLine($"[ads] cache {type} ad for section {section}");

	public static void loadAd() => Console.WriteLine($"[ads] load {type} ad for section {section}");
}
