// Stand-in for the ad and analytics service: prints what is asked; the interstitial is a blank ad.
using System;

public class DMAD
{
    public static DMAD Instance = new DMAD();
    public void LogEvent(string name) => Console.WriteLine("Event " + name);
    public void ShowBanner() => Console.WriteLine("Banner shown");
    public bool ShowInterstitial(string placement) { Console.WriteLine("Interstitial " + placement + " shown (blank ad)"); return true; }
    public string ShowMoreFun() => "https://play.google.com/store/apps/developer?id=Example+Studio";
    public string ShowRateUs() => "https://play.google.com/store/apps/details?id=com.example.zombie.doctor";
}
