/*
 * Android implementation of SDKClient. startSDK calls the Java SDKNew start method with the
 * activity and an SDKListener proxy, and exitApp asks the Java Notif class to show its end
 * notification.
 */
using System;
using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
	//chứa func và gọi hàm từ java
	//kế thừa SDKClient
	internal class AndroidSDKClient : SDKClient
	{
		private AndroidJavaObject activity;
		private AndroidJavaClass sdkNew;
		private AndroidJavaClass notif;
		private ISDKListener listener;

		public AndroidSDKClient(ISDKListener listener)
		{
			this.listener = listener;
			AndroidJavaClass jc = new AndroidJavaClass(Utils.UnityActivityClassName);
			activity = jc.GetStatic<AndroidJavaObject>("currentActivity");

			sdkNew = new AndroidJavaClass(Utils.SDKNewClassName);
			notif = new AndroidJavaClass(Utils.NotifClassName);
		}

		public void startSDK()
		{
			// A new proxy is created on each start, wrapping the listener given to the
			// constructor.
			sdkNew.CallStatic("start", activity, new SDKListener(listener));
		}

		public void exitApp()
		{
			notif.CallStatic("showEndNotif", activity);
		}

		public void showTest(String str)
		{
			sdkNew.CallStatic("showTest", activity, str);
		}
	}
}
