// Stand-in for the ad service: it shows no ad, and each call prints one line.
using System;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	public void showBanner()
	{
		Console.WriteLine("banner ad shown");
	}

	public void ShowLargeNative()
	{
		Console.WriteLine("large native ad shown");
	}

	public void HideLargeNative()
	{
		Console.WriteLine("large native ad hidden");
	}

	public void QuitAD()
	{
		Console.WriteLine("quit ad shown");
	}
}
