/*
 * Drives the ads manager, AdsTest, through its singleton with Android set and with the platform
 * left alone, reading the ad calls it prints to the console and the URL it opens. It also checks
 * that an AdmobInt object shows one interstitial only on Android.
 */
using UnityEngine;
using Xunit;

public class AdsTests : Hosted
{
	[Fact]
	public void AdsManagerOnAndroidStartsBothNetworksAndShowsAds()
	{
		OnAndroidWithAdmobInter();
		AdsTest ads = AdsTest.Instance;
		ads.InitializAds();
		Assert.Contains("Chartboost init", Log);
		Assert.Contains("Chartboost cacheInterstitial Default", Log);
		Assert.Contains("Admob init YOUR_ADMOB_BANNER_ID YOUR_ADMOB_INTERSTITIAL_ID", Log);
		Assert.Contains("Admob showBannerRelative 320x50 at 1 margin 0 defaultBanner", Log);

		// The interstitial is expected exactly once within five frames of 0.1 s, not on the call
		// itself.
		ads._ShowAdmobIntertitial();
		Host.Frames(5, 0.1f);
		Assert.Equal(1, Logged("Admob showInterstitial"));
		ads._ShowChartboostIntertitial();
		Assert.Contains("Chartboost showInterstitial Default", Log);
		ads.MoreApps();
		Assert.StartsWith("market://search?q=pub:", Application.openedURL);
		Assert.True(Application.openedURL.Length > "market://search?q=pub:".Length);
		AdsTest.RateUs();
		Assert.Equal("market://details?id=" + AdsTest._AppPackage, Application.openedURL);
	}

	[Fact]
	public void AndroidOnlyAdCallsDoNothingElsewhere()
	{
		AdsTest.Instance.InitializAds();
		AdsTest.Instance._ShowAdmobIntertitial();
		AdsTest.RateUs();
		Host.Frames(5, 0.1f);
		Assert.Equal("", Log);
		Assert.Null(Application.openedURL);
	}

	[Theory]
	[InlineData(RuntimePlatform.Android, 1)]
	[InlineData(RuntimePlatform.LinuxPlayer, 0)]
	public void InterstitialObjectShowsOneAdThenRemovesItself(RuntimePlatform platform, int shown)
	{
		Application.platform = platform;
		AdmobInt interstitial = Scene<AdmobInt>();
		Host.Frames(10, 0.1f);
		Assert.Equal(shown, Logged("Admob showInterstitial"));
		// The object removes itself only after showing its ad, so off Android it is still there
		// after ten frames.
		Assert.Equal(shown == 0, (bool)interstitial);
	}
}
