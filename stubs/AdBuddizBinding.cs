// Stand-in for the ad SDK, not the SDK: no network; it keeps what it was given and what was done,
// for a test or the example to read.
public static class AdBuddizBinding
{
	public static string androidPublisherKey;
	public static string iosPublisherKey;
	public static bool adsCached;
	public static int adsShown;

	public static void SetAndroidPublisherKey(string key) { androidPublisherKey = key; }
	public static void SetIOSPublisherKey(string key) { iosPublisherKey = key; }
	public static void CacheAds() { adsCached = true; }
	public static void ShowAd() { adsShown++; }
}
