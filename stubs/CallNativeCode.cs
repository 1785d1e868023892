// Stand-in for the phone's native store side (purchase, subscription, rating, the store's own
// screens, analytics). It answers unpaid: only a test's own call may set these flags.
using System;

public class CallNativeCode {
	public static bool purchased = false;
	public static bool subscribed = false;
	public static bool rated = false;

	public static bool AppAlreadyPurchased() { return purchased; }
	public static bool AppAlreadySubscription() { return subscribed; }
	public static bool AppAlreadyRated() { return rated; }

	public static void biSplash() { Console.WriteLine("native: splash screen"); }
	public static void bMoreGames() { Console.WriteLine("native: free games page"); }
	public static void Flurry(int n) { Console.WriteLine("native: analytics event " + n); }
}
