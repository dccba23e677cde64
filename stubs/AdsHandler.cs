// Stand-in for the ad networks, which are not rebuilt: shows no ad and logs which one was asked for.
using UnityEngine;

public class AdsHandler {
	public static AdsHandler Instance = new AdsHandler ();

	public void ShowUnityAd () {
		Debug.Log ("AdsHandler: Unity ad asked for");
	}

	public void ShowChartbost () {
		Debug.Log ("AdsHandler: Chartboost ad asked for");
	}
}
