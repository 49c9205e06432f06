// Stand-ins for the five ad SDKs, ad services that are not rebuilt: AdMob (admob), Heyzap, Unity
// Ads (UnityEngine.Advertisements), StartApp and AppLovin. Each call prints a line naming the SDK
// and what it was asked. No ad is ready or available unless a test sets it.
using System;
using System.Collections.Generic;

namespace admob
{
	public class Admob
	{
		static readonly Admob instance = new Admob();
		// The native banners up, by name.
		public readonly List<string> banners = new List<string>();
		public bool interstitialReady;

		public static Admob Instance()
		{
			return instance;
		}

		public void initAdmob(string bannerId, string interstitialId)
		{
			Console.WriteLine("AdMob: initAdmob");
		}

		public void loadInterstitial()
		{
			Console.WriteLine("AdMob: loadInterstitial");
		}

		public bool isInterstitialReady()
		{
			Console.WriteLine("AdMob: isInterstitialReady " + interstitialReady);
			return interstitialReady;
		}

		public void showInterstitial()
		{
			Console.WriteLine("AdMob: showInterstitial");
		}

		public void showNativeBannerRelative(AdSize size, int position, int marginY, string unitId, string name)
		{
			Console.WriteLine("AdMob: showNativeBannerRelative " + name);
			if (!banners.Contains(name))
				banners.Add(name);
		}

		// Prints only when a banner of that name was up, since the game also calls it every frame.
		public void removeNativeBanner(string name)
		{
			if (banners.Remove(name))
				Console.WriteLine("AdMob: removeNativeBanner " + name);
		}
	}

	public class AdSize
	{
		public AdSize(int width, int height) { }
	}

	public static class AdPosition
	{
		public const int TOP_LEFT = 0, TOP_CENTER = 1, TOP_RIGHT = 2, MIDDLE_LEFT = 3;
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start(string publisherId, int flags)
		{
			Console.WriteLine("Heyzap: Start");
		}
	}

	public static class HZInterstitialAd
	{
		public static bool available;

		public static bool IsAvailable()
		{
			Console.WriteLine("Heyzap: HZInterstitialAd.IsAvailable " + available);
			return available;
		}

		public static void Show()
		{
			Console.WriteLine("Heyzap: HZInterstitialAd.Show");
		}

		public static void Fetch()
		{
			Console.WriteLine("Heyzap: HZInterstitialAd.Fetch");
		}
	}

	public static class HZVideoAd
	{
		public static void Fetch()
		{
			Console.WriteLine("Heyzap: HZVideoAd.Fetch");
		}
	}

	public static class HZIncentivizedAd
	{
		public delegate void AdDisplayListener(string state, string tag);

		public static bool available;
		static AdDisplayListener listener;

		public static bool isAvailable()
		{
			Console.WriteLine("Heyzap: HZIncentivizedAd.isAvailable " + available);
			return available;
		}

		public static void setDisplayListener(AdDisplayListener displayListener)
		{
			listener = displayListener;
		}

		// An available ad is announced to the listener once fetched.
		public static void fetch()
		{
			Console.WriteLine("Heyzap: HZIncentivizedAd.fetch");
			if (available && listener != null)
				listener("available", "");
		}

		// The video is watched to its end.
		public static void show()
		{
			Console.WriteLine("Heyzap: HZIncentivizedAd.show");
			if (listener != null)
				listener("incentivized_result_complete", "");
		}
	}
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool ready;
		// What a video shown with options answers.
		public static ShowResult result = ShowResult.Finished;

		public static void Initialize(string gameId)
		{
			Console.WriteLine("Unity Ads: Initialize");
		}

		public static bool IsReady()
		{
			Console.WriteLine("Unity Ads: IsReady " + ready);
			return ready;
		}

		public static void Show()
		{
			Console.WriteLine("Unity Ads: Show");
		}

		public static void Show(string zoneId, ShowOptions options)
		{
			Console.WriteLine("Unity Ads: Show " + zoneId + " " + result);
			options.resultCallback(result);
		}
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void init()
		{
			Console.WriteLine("StartApp: init");
		}

		public static void loadAd()
		{
			Console.WriteLine("StartApp: loadAd");
		}

		public static void showAd()
		{
			Console.WriteLine("StartApp: showAd");
		}

		public static void showSplash()
		{
			Console.WriteLine("StartApp: showSplash");
		}
	}
}

public static class AppLovin
{
	public static void InitializeSdk()
	{
		Console.WriteLine("AppLovin: InitializeSdk");
	}

	public static void SetSdkKey(string key)
	{
		Console.WriteLine("AppLovin: SetSdkKey");
	}

	public static void PreloadInterstitial()
	{
		Console.WriteLine("AppLovin: PreloadInterstitial");
	}

	public static void ShowInterstitial()
	{
		Console.WriteLine("AppLovin: ShowInterstitial");
	}
}
