// A plain stand-in for the ad network: no ad is loaded or shown, each call logs what it would do.
using UnityEngine;

public class AdNetwork
{
	public static void loadAdNetwork()
	{
		Debug.Log("AdNetwork: load the ad network");
	}

	public static void showAdMob()
	{
		Debug.Log("AdNetwork: show an interstitial ad");
	}
}
