/*
 * Android implementation of the interstitial client that calls static Java methods on StartClass
 * and SmartAdsControl. setAdListener registers an AdListener proxy, so native open, fail and
 * dismiss events reach the IAdListener. The load, show and load-and-show calls pass a
 * caller-defined param string through.
 */
using System;
using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
	//chứa func và gọi hàm từ java
	//kế thừa IntertitialAdClient
	internal class AndroidInterstitialAdClient : IntertitialAdClient
	{
		private AndroidJavaObject activity;
		private AndroidJavaClass sdkNew;
		private AndroidJavaClass startClass;
		private AndroidJavaClass smartAdsControl;
		private IAdListener listener;

		public AndroidInterstitialAdClient(IAdListener listener)
		{
			this.listener = listener;
			AndroidJavaClass jc = new AndroidJavaClass(Utils.UnityActivityClassName);
			activity = jc.GetStatic<AndroidJavaObject>("currentActivity");

			sdkNew = new AndroidJavaClass(Utils.SDKNewClassName);
			startClass = new AndroidJavaClass(Utils.StartClassName);
			smartAdsControl = new AndroidJavaClass(Utils.SmartAdsClassName);
		}

		public void setAdListener()
		{
			startClass.CallStatic("setUnityAdsListener", new AdListener(listener));
		}

		public bool loadAndShow(string param)
		{
			return startClass.CallStatic<Boolean>("loadAndShowIntersAd", param, activity);
		}

		/// <summary>
		/// Calls the same Java method as loadAndShow but with only the param, so the Java overload
		/// without an activity is chosen.
		/// </summary>
		public bool loadAndShowWithoutActivity(string param)
		{
			return startClass.CallStatic<Boolean>("loadAndShowIntersAd", param);
		}

		/// <summary>
		/// Any exception from the Java call is caught and discarded, so a failed load is silent
		/// here; showAd has no such guard.
		/// </summary>
		public void loadAd(String param)
		{
			try
			{
				smartAdsControl.CallStatic("loadIntersAds", param, activity);
			}
			catch
			{}
		}

		public void loadAdWithoutActivity(String param)
		{
			try
			{
				smartAdsControl.CallStatic("loadIntersAds", param);
			}
			catch
			{}
		}

		public void showAd(String param)
		{
			smartAdsControl.CallStatic("showIntersAds", param, activity);
		}

		public void showTest(String str)
		{
			sdkNew.CallStatic("showTest", activity, str);
		}
	}
}
