/*
 * Android implementation of GAClient. It forwards app-view, screen-view and event tracking to
 * static methods of the Java GATracker class, passing the current Unity activity, which is
 * captured once in the constructor.
 */
using System;
using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
	//chứa GA track func và gọi hàm từ java
	//Kế thừa GAClient
	internal class AndroidGAClient : GAClient
	{
		private AndroidJavaObject activity;
		private AndroidJavaClass gaTracker;

		public AndroidGAClient()
		{
			AndroidJavaClass jc = new AndroidJavaClass(Utils.UnityActivityClassName);
			activity = jc.GetStatic<AndroidJavaObject>("currentActivity");

			gaTracker = new AndroidJavaClass(Utils.GATrackerClassName);
		}

		public void trackAppView()
		{
			gaTracker.CallStatic("trackAppView", activity);
		}

		public void trackScreenView(string screenName)
		{
			gaTracker.CallStatic("trackScreenView", activity, screenName);
		}

		public void trackEvent(string screenName, string category, string action, string label)
		{
			gaTracker.CallStatic("trackEvent", activity, screenName, category, action, label);
		}

		/// <summary>
		/// Asks the Android activity for its package name directly, without going through
		/// GATracker.
		/// </summary>
		public string getPackageName()
		{	
			return activity.Call<String>("getPackageName");
		}

	}
}
