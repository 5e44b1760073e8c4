// Stand-ins for the ad and analytics services the game calls: Firebase Analytics, Chartboost, AppLovin and
// AdMob's GoogleMobileAdsDemoScript. No server is reached: events and ads are lines on standard output.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Firebase.Analytics
{
	public static class FirebaseAnalytics
	{
		public static void LogEvent(string name) => Console.WriteLine("Firebase Analytics event: " + name);
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation GameLoopEnd = new CBLocation { name = "Game Loop End" };
		public string name;
	}

	public static class Chartboost
	{
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static void cacheInterstitial(CBLocation location) => cached.Add(location);
		public static bool hasInterstitial(CBLocation location) => cached.Contains(location);

		public static void showInterstitial(CBLocation location)
		{
			if (cached.Remove(location)) Console.WriteLine("Chartboost interstitial shown at " + location.name);
		}
	}
}

public static class AppLovin
{
	static string listener;

	public static void InitializeSdk() => Console.WriteLine("AppLovin SDK initialized");
	public static void SetSdkKey(string key) { }
	public static void SetUnityAdListener(string gameObjectName) => listener = gameObjectName;
	public static void PreloadInterstitial() => GameObject.Find(listener)?.SendMessage("onAppLovinEventReceived", "LOADEDINTER");
}

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public void ShowInterstitial() => Debug.Log("AdMob: interstitial is not ready yet");
}
