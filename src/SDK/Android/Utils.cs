/*
 * Fully qualified Java class names that the Android clients use with AndroidJavaClass and
 * AndroidJavaObject, and as interface names for the listener proxies. Each name must match the
 * Java class exactly, or the lookup fails at run time.
 */
using UnityEngine;

//tên các class java
namespace SDK.Android
{
	internal class Utils
    {
        public Utils()
        {
        }

		public const string SDKNewClassName="com.master.sdknew.SDKNew";
		public const string StartClassName="com.master.sdknew.StartClass";
		public const string NotifClassName="com.master.sdknew.helper.Notif";
		public const string SmartAdsClassName="com.master.sdknew.ads.SmartAdsControl";
		public const string GATrackerClassName="com.master.sdknew.helper.GATracker";
		public const string UnityMyActivityClassName="com.master.sdknew.unity.UnityMyActivity";
		public const string LBControlClassName="com.master.sdknew.unity.LBControl";
		public const string SmartBannerClassName="com.master.sdknew.ads.SmartBanner";

		//Unity listeners
		public const string UnityAdsListenerClassName="com.master.sdknew.unity.UnityAdsListener";
		/// <summary>
		/// Each listener constant is passed to an AndroidJavaProxy base constructor; for example,
		/// BannerAdListener uses this one.
		/// </summary>
		public const string UnityBannerAdsListenerClassName="com.master.sdknew.unity.UnityBannerAdsListener";
		public const string UnitySDKListenerClassName="com.master.sdknew.unity.UnitySDKListener";
		public const string UnityLBListenerClassName="com.master.sdknew.unity.UnityLBListener";

		//Unity class
		public const string UnityActivityClassName="com.unity3d.player.UnityPlayer";
	}
}
