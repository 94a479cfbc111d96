// Stand-in for the Upsight analytics plugin: prints each call.
using System;

public static class Upsight {
	public static void init(string appToken, string appSecret) => Console.WriteLine($"Upsight.init {appToken}");
	public static void requestAppOpen() => Console.WriteLine("Upsight.requestAppOpen");
	public static void sendContentRequest(string placementId) => Console.WriteLine($"Upsight.sendContentRequest {placementId}");
}
