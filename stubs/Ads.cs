// Stand-ins for the ad networks' SDKs (Unity Ads, Chartboost, StartApp, Heyzap), which can't be had
// here. They are not the networks: each keeps its own state and reports each ad it shows as
// "ad <network> <placement>". EngineHost.Boot resets them, as a new launch would.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		// A zone is ready once initialised, and again 1 s after one of its ads was shown.
		static readonly Dictionary<string, float> readyAt = new Dictionary<string, float> ();
		public static bool isInitialized { get; private set; }

		internal static void Reset ()
		{
			isInitialized = false;
			readyAt.Clear ();
		}

		public static void Initialize (string gameId) { isInitialized = true; }

		public static bool IsReady () { return IsReady ("default"); }

		public static bool IsReady (string zoneId)
		{
			return isInitialized && (!readyAt.TryGetValue (zoneId, out float at) || Time.unscaledTime >= at);
		}

		public static void Show () { Show ("default"); }

		public static void Show (string zoneId)
		{
			if (IsReady (zoneId))
			{
				readyAt [zoneId] = Time.unscaledTime + 1;
				EngineHost.Report ("ad unity " + zoneId);
			}
		}
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation ("Default");
		readonly string name;
		CBLocation (string name) { this.name = name; }
		public override string ToString () { return name; }
	}

	public static class Chartboost
	{
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation> ();

		internal static void Reset () { cached.Clear (); }

		public static void cacheInterstitial (CBLocation location) { cached.Add (location); }

		// Shows a cached interstitial; without one, nothing.
		public static void showInterstitial (CBLocation location)
		{
			if (cached.Remove (location))
			{
				EngineHost.Report ("ad chartboost " + location);
			}
		}
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool initialised, loaded, open;

		internal static void Reset () { initialised = loaded = open = false; }

		public static void init () { initialised = true; }
		public static void loadAd () { loaded = initialised; }

		public static void showAd ()
		{
			if (loaded)
			{
				loaded = false;
				open = true;
				EngineHost.Report ("ad startapp interstitial");
			}
		}

		public static void showSplash ()
		{
			if (initialised)
			{
				EngineHost.Report ("ad startapp splash");
			}
		}

		// True when it closes a StartApp ad that is open, else false.
		public static bool onBackPressed (string gameObjectName)
		{
			bool closed = open;
			open = false;
			return closed;
		}
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		internal static bool started;

		internal static void Reset () { started = false; HZVideoAd.ad.available = HZInterstitialAd.ad.available = false; }

		public static void Start (string publisherId, int flags) { started = true; }
	}

	// A fetched ad is available until it is shown.
	class FetchedAd
	{
		internal bool available;
		readonly string kind;
		internal FetchedAd (string kind) { this.kind = kind; }

		internal void Fetch () { available = HeyzapAds.started; }

		internal void Show ()
		{
			if (available)
			{
				available = false;
				EngineHost.Report ("ad heyzap " + kind);
			}
		}
	}

	public static class HZVideoAd
	{
		internal static readonly FetchedAd ad = new FetchedAd ("video");
		public static void Fetch () { ad.Fetch (); }
		public static bool IsAvailable () { return ad.available; }
		public static void Show () { ad.Show (); }
	}

	public static class HZInterstitialAd
	{
		internal static readonly FetchedAd ad = new FetchedAd ("interstitial");
		public static void Fetch () { ad.Fetch (); }
		public static bool IsAvailable () { return ad.available; }
		public static void Show () { ad.Show (); }
	}
}
