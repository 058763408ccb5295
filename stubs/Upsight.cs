// Stand-in for the Upsight SDK, which cannot be had here: no service is reached. Each call that starts
// it or requests content prints one line.
using System;

public static class Upsight
{
	public static void init(string appToken, string appSecret)
	{
		Console.WriteLine("Upsight: init " + appToken);
	}

	public static void requestAppOpen()
	{
		Console.WriteLine("Upsight: requestAppOpen");
	}

	public static void sendContentRequest(string placementID, bool showsOverlayImmediately, bool shouldAnimate, object dimensions)
	{
		Console.WriteLine("Upsight: sendContentRequest " + placementID);
	}
}
