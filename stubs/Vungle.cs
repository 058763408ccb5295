// Stand-in for the Vungle ads SDK, which cannot be had here: no ad service is reached. Each call that
// starts or shows an ad prints one line; init caches one advert, which is available until displayed.
using System;

public static class Vungle
{
	static bool cached;

	public static void init(string androidAppId, string iosAppId)
	{
		cached = true;
		Console.WriteLine("Vungle: init " + androidAppId + " " + iosAppId);
	}

	public static bool isAdvertAvailable()
	{
		return cached;
	}

	public static void displayAdvert(bool showCloseButtonOnIncentivized)
	{
		cached = false;
		Console.WriteLine("Vungle: displayAdvert");
	}
}
