// Stand-in for the Chartboost ad plug-in (ChartboostSDK): a plain stand-in with no network that
// logs what it is asked, with only what the game's scripts call.
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");

		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class CBExternal
	{
		public static void init()
		{
			Debug.Log("Chartboost init");
		}
	}

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location)
		{
			Debug.Log("Chartboost cacheInterstitial " + location);
		}

		public static void showInterstitial(CBLocation location)
		{
			Debug.Log("Chartboost showInterstitial " + location);
		}
	}
}
