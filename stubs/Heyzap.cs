// Stand-in for the Heyzap ads SDK, which cannot be had here: no ad service is reached. Each call that
// starts, fetches or shows an ad prints one line; a video is available once fetched, until shown.
using System;
using System.Collections.Generic;

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;

	public static void start(string publisherId, int options)
	{
		Console.WriteLine("Heyzap: start " + publisherId);
	}
}

public static class HZIncentivizedAd
{
	public static void fetch(string tag)
	{
		Console.WriteLine("Heyzap: incentivized fetch " + tag);
	}
}

public static class HZVideoAd
{
	static readonly HashSet<string> fetched = new HashSet<string>();

	public static void fetch(string tag)
	{
		fetched.Add(tag);
		Console.WriteLine("Heyzap: video fetch " + tag);
	}

	public static bool isAvailable(string tag)
	{
		return fetched.Contains(tag);
	}

	public static void show(string tag)
	{
		fetched.Remove(tag);
		Console.WriteLine("Heyzap: video show " + tag);
	}
}

public static class HZInterstitialAd
{
	public static void show(string tag)
	{
		Console.WriteLine("Heyzap: interstitial show " + tag);
	}
}
