// Plain stand-in of the ad service: says that an ad would show.
using System;

public class AdsManager
{
	public static void ShowBanner () { Console.WriteLine("ad: banner would show"); }
	public static void ShowAdmobInterstitial () { Console.WriteLine("ad: interstitial would show"); }
}
