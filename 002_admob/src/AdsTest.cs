/*
 * A lazily created singleton that holds the ad unit ids and store data and wraps the ad calls. On
 * Android, InitializAds starts Chartboost, caches its default interstitial, sets up the ad plugin
 * and shows a top-left banner. AdMob interstitials are shown by instantiating the "AdmobInter"
 * prefab, whose AdmobInt component loads and shows the ad.
 */
using UnityEngine;
using ChartboostSDK;
using admob;


public class AdsTest{

	Admob ad;



	private static AdsTest _instance;
	public static string _AppName = "Traffic Riot";
	public static string _AppPackage = "com.dorvadex.traffic.riot";


	public static AdsTest Instance
	{
		get
		{

			// The first access creates the instance, and later accesses return that same object.
			if (_instance == null)
			{
				
				_instance = new AdsTest();
				return _instance;
				
			}
			else {
				
				return _instance;
			}

		}
	}

	public string AdmobBannerId = "YOUR_ADMOB_BANNER_ID";
	public string AdmobIntertestialID = "YOUR_ADMOB_INTERSTITIAL_ID";


	public void InitializAds(){


		if(Application.platform == RuntimePlatform.Android)
		{

			CBExternal.init();

			Chartboost.cacheInterstitial( CBLocation.Default );

			initAdmob();
			// The banner is requested only after initAdmob has passed the ids to the plugin.
			Instance._ShowAdMobBanner();

		}
	
	}



	void initAdmob(){
	
		ad = Admob.Instance();
		ad.bannerEventHandler += onBannerEvent;
		ad.initAdmob(Instance.AdmobBannerId,Instance.AdmobIntertestialID);
		ad.setTesting(false);
		Debug.Log ("admob inited -------------");
	}

	public void _ShowAdMobBanner()
	{
		Admob.Instance().showBannerRelative(AdSize.Banner,AdPosition.TOP_LEFT,0,"defaultBanner");
	}
	
	public void _ShowAdmobIntertitial()
	{

		if(Application.platform == RuntimePlatform.Android)
		{
			// Resources.Load finds the prefab only if it sits in a Resources folder.
			GameObject myObj = (GameObject) Resources.Load("AdmobInter");
			MonoBehaviour.Instantiate (myObj);	
		}

	}

	public void _ShowChartboostIntertitial()
	{
	
		Chartboost.showInterstitial( CBLocation.Default );


	}



	public void MoreApps() {
		Application.OpenURL("market://search?q=pub:Dorvadex");
	}


	public static void RateUs() {
		if(Application.platform == RuntimePlatform.Android)
			Application.OpenURL("market://details?id="+ _AppPackage);
	}
	


	void onBannerEvent(string eventName,string msg)
	{
		
		Debug.Log ("handler onAdmobBannerEvent---"+eventName + "   " +msg);
		
	}



}
