// Stand-in for the AdMob plug-in's AdmobAdAndroid, an ad service that is not rebuilt here: it shows no ad
// and reaches no network; it counts the interstitials asked for and writes each request to the console.
using System.Collections.Generic;
using UnityEngine;

public class AdmobAdAndroid
{
	private static AdmobAdAndroid instance;

	// Host side: how many interstitials were asked for.
	public int Requests;

	/// <summary>
	/// This stub shows no ad, unlike the real plug-in.
	/// </summary>
	public static AdmobAdAndroid Instance() => instance ??= new AdmobAdAndroid();

	public void LoadInterstitialAd(bool testing, Dictionary<string, string> extras, int option)
	{
		Requests++;
		Host.Say("ad: interstitial asked for (" + Requests + ")");
	}
}
