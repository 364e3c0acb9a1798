// Stand-in for the AdMob ad plug-in (namespace admob, beside the game's AdPosition): a plain
// stand-in with no network that logs what it is asked, with only what the game's scripts call.
// A requested interstitial becomes ready; showing it logs it and uses it up. No event is raised.
using UnityEngine;

namespace admob
{
	public delegate void AdmobEventHandler(string eventName, string msg);

	public class Admob
	{
		static Admob instance;
		bool interstitialReady;

		public AdmobEventHandler bannerEventHandler;
		public AdmobEventHandler interstitialEventHandler;

		/// <summary>
		/// One shared for the run.
		/// </summary>
		public static Admob Instance()
		{
			if (instance == null)
				instance = new Admob();
			return instance;
		}

		public void initAdmob(string bannerId, string interstitialId)
		{
			Debug.Log("Admob init " + bannerId + " " + interstitialId);
		}

		public void setTesting(bool testing)
		{
			Debug.Log("Admob setTesting " + testing);
		}

		public void showBannerRelative(AdSize size, int position, int marginY, string instanceName)
		{
			Debug.Log("Admob showBannerRelative " + size.width + "x" + size.height + " at " + position + " margin " + marginY + " " + instanceName);
		}

		public void loadInterstitial()
		{
			interstitialReady = true;
		}

		public bool isInterstitialReady()
		{
			return interstitialReady;
		}

		public void showInterstitial()
		{
			if (!interstitialReady)
				return;
			interstitialReady = false;
			Debug.Log("Admob showInterstitial");
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);

		public readonly int width, height;

		AdSize(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class AdmobEvent
	{
		public static readonly string onAdLoaded = "onAdLoaded";
	}
}
