/*
 * Android implementation of LBClient that wraps a Java LBControl instance built with the current
 * activity and forwards sign-in, leaderboard and achievement calls to it. The constructor
 * registers an LBListener proxy on UnityMyActivity straight away, so activity results reach the
 * ILBListener without a separate call.
 */
using System;
using SDK.Common;
using UnityEngine;

namespace SDK.Android
{
	//chứa LB func và gọi hàm từ java
	//triển khai LBClient
	internal class AndroidLBClient : LBClient
	{
		private AndroidJavaObject activity;
		private AndroidJavaClass unityMyActivity;
		private AndroidJavaClass lbControlClass;
		private AndroidJavaObject lbControl;
		private ILBListener listener;
			
		public AndroidLBClient(ILBListener listener)
		{
			this.listener = listener;
			AndroidJavaClass jc = new AndroidJavaClass(Utils.UnityActivityClassName);
			activity = jc.GetStatic<AndroidJavaObject>("currentActivity");

			unityMyActivity = new AndroidJavaClass(Utils.UnityMyActivityClassName);
			lbControlClass = new AndroidJavaClass(Utils.LBControlClassName);
			lbControl = new AndroidJavaObject(Utils.LBControlClassName, activity);
			setUnityLBListener();
		}


		public void setUnityLBListener()
		{
			unityMyActivity.CallStatic("setUnityLBListener", new LBListener(listener));
		}

		/// <summary>
		/// The constructor does not call init. init passes the activity to the Java object a second
		/// time.
		/// </summary>
		public void init()
		{
			lbControl.Call("init", activity);
		}

		public void connect()
		{
			lbControl.Call("connect");
		}
			

		public void disConnect()
		{
			lbControl.Call("disConnect");
		}


		public void signin()
		{
			lbControl.Call("signin");
		}

		public void signout()
		{
			lbControl.Call("signout");
		}

		public bool isSignedIn()
		{
			return lbControl.Call<bool>("isSignedIn");
		}

		public void showAllLeaderboards()
		{
			lbControl.Call("showAllLeaderboards", activity);
		}

		public void showLeaderboard(String leaderboardID)
		{
			lbControl.Call("showLeaderboard", activity, leaderboardID);
		}

		public void showAchievements()
		{
			lbControl.Call("showAchievements", activity);
		}

		public void unlockAchievement(String achievementID)
		{
			lbControl.Call("unlockAchievement", achievementID);
		}

		public void incrementAchievement(String achievementID, int score)
		{
			lbControl.Call("incrementAchievement", achievementID, score);
		}

		public void submitScore(String leaderboardID, int score)
		{
			lbControl.Call("submitScore", leaderboardID, score);
		}

		/// <summary>
		/// Forwards the request and result codes into LBControl. The proxy registered in the
		/// constructor carries results the other way, to the ILBListener.
		/// </summary>
		public void onActivityResult(int requestCode, int resultCode)
		{
			lbControl.Call("onActivityResult", requestCode, resultCode);
		}

		/// <summary>
		/// Unlike the other calls, showTest is static on the LBControl class rather than called on
		/// the instance.
		/// </summary>
		public void showTest(String str)
		{
			lbControlClass.CallStatic("showTest", activity, str);
		}
	}
}
