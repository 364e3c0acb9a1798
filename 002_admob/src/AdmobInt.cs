/*
 * On Android or iOS, sets up the ad plugin with the banner and interstitial ids held by AdsTest.
 * Each frame it then asks for an interstitial until one is ready. It shows that interstitial once
 * and destroys its own GameObject. A load event also shows the ad as soon as it arrives.
 */
using UnityEngine;
using admob;

public class AdmobInt : MonoBehaviour {
	
	Admob ad;
	
	string interstitialStatus = "ok";
	/// <summary>
	/// Set to true once an ad is shown, so Update stops polling.
	/// </summary>
	public bool isIntert;
	

	// Use this for initialization
	void Start () {
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
			initAdmob();
		}
	}
	/// <summary>
	/// Seconds spent waiting so far, summed from Time.deltaTime while no interstitial is ready.
	/// </summary>
	float counter;
	private void Update(){

		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
			if(!isIntert){
				if(ad.isInterstitialReady()){
					ad.showInterstitial();
					interstitialStatus="showing";
					isIntert=true;
					// The handler is removed before Destroy so the shared plugin instance no
					// longer calls back into this destroyed object.
					ad.interstitialEventHandler -= onInterstitialEvent;
					Destroy(this.gameObject);
				}else{
					// A load is requested again on every frame until isInterstitialReady returns
					// true.
					ad.loadInterstitial();
					counter+=Time.deltaTime;
					interstitialStatus = "not ready yet = "+counter;
				}
			}
		}	
	}


	void initAdmob(){

		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){

			ad = Admob.Instance();
			ad.interstitialEventHandler += onInterstitialEvent;
			ad.initAdmob(AdsTest.Instance.AdmobBannerId,AdsTest.Instance.AdmobIntertestialID);
			ad.setTesting(false);
			Debug.Log ("admob inited -------------");
		}

	
	}



	void onInterstitialEvent(string eventName,string msg)
	{
	
		Debug.Log ("handler onAdmobEvent---"+eventName + "   " +msg);
		// Shows the ad straight away when a load completes, alongside the polling in Update.
		if ( eventName == AdmobEvent.onAdLoaded )
		{
			Admob.Instance().showInterstitial();
		}
	
	}

}
