// Stand-in for the ad plug-in (ad service): a bottom banner AD_HEIGHT pixels high; each call is
// printed and no ad is shown.
using System;

public static class Advertisement
{
	/// <summary>2: the banner sits at the bottom of the screen.</summary>
	public static int addType = 2;
	public static float AD_HEIGHT = 100;

	public static void showAd() { Console.WriteLine("[ads] full-screen ad"); }
	public static void showAdAfterClick() { Console.WriteLine("[ads] ad after click"); }
	public static void ShowBanner() { Console.WriteLine("[ads] banner shown"); }
	public static void HideBanner() { Console.WriteLine("[ads] banner hidden"); }
}
