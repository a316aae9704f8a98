// Stand-in for the ad services (AdsManager/StartApp, AdMob, Heyzap, Unity Ads), not the real SDKs: prints each request; nothing is ready unless the host or a test says so.
using System;
using UnityEngine;

public class AdsManager
{
	static AdsManager instance;

	public static AdsManager Instance
	{
		get
		{
			if (instance == null)
				instance = new AdsManager();
			return instance;
		}
	}

	public void ShowStartApp()
	{
		Debug.Log("AdsManager: ShowStartApp");
	}

	public void ShowInterstitial()
	{
		Debug.Log("AdsManager: ShowInterstitial");
	}

	public void ShowBannerAtTop()
	{
		Debug.Log("AdsManager: ShowBannerAtTop");
	}

	public void HideBanner()
	{
		Debug.Log("AdsManager: HideBanner");
	}
}

namespace admob
{
	public class Admob
	{
		public static bool Ready;
		static Admob instance;

		public static Admob Instance()
		{
			if (instance == null)
				instance = new Admob();
			return instance;
		}

		public bool isInterstitialReady()
		{
			Debug.Log("Admob: isInterstitialReady " + Ready);
			return Ready;
		}

		public void showInterstitial()
		{
			Debug.Log("Admob: showInterstitial");
		}
	}
}

namespace Heyzap
{
	public class HZVideoAd
	{
		public static bool Ready;

		public static void Fetch()
		{
			Debug.Log("HZVideoAd: Fetch");
		}

		public static void fetch()
		{
			Debug.Log("HZVideoAd: fetch");
		}

		public static bool IsAvailable()
		{
			Debug.Log("HZVideoAd: IsAvailable " + Ready);
			return Ready;
		}

		public static void Show()
		{
			Debug.Log("HZVideoAd: Show");
		}
	}

	public class HZInterstitialAd
	{
		public static bool Ready;

		public static void Fetch()
		{
			Debug.Log("HZInterstitialAd: Fetch");
		}

		public static void fetch()
		{
			Debug.Log("HZInterstitialAd: fetch");
		}

		public static bool IsAvailable()
		{
			Debug.Log("HZInterstitialAd: IsAvailable " + Ready);
			return Ready;
		}

		public static void Show()
		{
			Debug.Log("HZInterstitialAd: Show");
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
		// What the service answers: null, nothing is ready; set, an ad is ready and a shown ad ends with it. Kept until set again.
		public static ShowResult? NextResult;

		public static bool IsReady()
		{
			Debug.Log("Advertisement: IsReady " + NextResult.HasValue);
			return NextResult.HasValue;
		}

		public static bool IsReady(string zone)
		{
			Debug.Log("Advertisement: IsReady " + zone + " " + NextResult.HasValue);
			return NextResult.HasValue;
		}

		public static void Show()
		{
			Show(null, null);
		}

		public static void Show(string zone)
		{
			Show(zone, null);
		}

		public static void Show(string zone, ShowOptions options)
		{
			Debug.Log("Advertisement: Show" + (zone != null ? " " + zone : ""));
			// The callback runs inside Show, before Show returns. In Unity Ads it comes only once
			// the ad has closed.
			if (NextResult.HasValue && options != null && options.resultCallback != null)
				options.resultCallback(NextResult.Value);
		}
	}
}
