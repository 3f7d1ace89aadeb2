/*
 * Android implementation of BannerAdClient that forwards banner calls to a Java SmartBanner object
 * through Unity's Android Java helpers. The constructors fetch the current Unity activity and
 * build SmartBanner with that activity and a two-flag bool array. setBannerAdListener registers a
 * BannerAdListener proxy on the Java StartClass, so native banner events reach the
 * IBannerAdListener.
 */
using System;
using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
	//chứa func và gọi hàm từ java
	//kế thừa BannerAdClient
	internal class AndroidBannerAdClient : BannerAdClient
	{
		private AndroidJavaObject activity;
		private AndroidJavaClass sdkNew;
		private AndroidJavaClass startClass;
		private AndroidJavaObject smartBanner;
		private IBannerAdListener listener;

		public AndroidBannerAdClient(IBannerAdListener listener)
		{
			this.listener = listener;
			AndroidJavaClass jc = new AndroidJavaClass(Utils.UnityActivityClassName);
			activity = jc.GetStatic<AndroidJavaObject>("currentActivity");

			sdkNew = new AndroidJavaClass(Utils.SDKNewClassName);
			startClass = new AndroidJavaClass(Utils.StartClassName);

			bool[] param = {true, true}; //check internet, check premium
			smartBanner = new AndroidJavaObject(Utils.SmartBannerClassName, activity, param);
		}

		public AndroidBannerAdClient(IBannerAdListener listener, bool showFirst)
		{
			this.listener = listener;
			AndroidJavaClass jc = new AndroidJavaClass(Utils.UnityActivityClassName);
			activity = jc.GetStatic<AndroidJavaObject>("currentActivity");

			sdkNew = new AndroidJavaClass(Utils.SDKNewClassName);
			startClass = new AndroidJavaClass(Utils.StartClassName);

			// showFirst fills the second slot of the array; the one-argument constructor passes
			// true there.
			bool[] param = {true, showFirst}; //check internet, show if booleanshowFirst = true
			smartBanner = new AndroidJavaObject(Utils.SmartBannerClassName, activity, param);
		}

		/// <summary>
		/// The constructors only store the listener. It receives native events only after this
		/// registration call.
		/// </summary>
		public void setBannerAdListener()
		{
			startClass.CallStatic("setUnityBannerAdsListener", new BannerAdListener(listener));
		}

	
		public void loadBannerAd()
		{
			smartBanner.Call("loadAds");
		}

	
		public void showBannerAd()
		{
			smartBanner.Call("showAds");
		}

	
		public void hideBannerAd()
		{
			smartBanner.Call("hideAds");
		}

	
		public void destroyBannerAd()
		{
			smartBanner.Call("destroyAds");
		}

		public void showTest(String str)
		{
			sdkNew.CallStatic("showTest", activity, str);
		}
	}
}
