/*
 * Non-Android leaderboard client whose methods only write a Debug.Log line. It makes no Java calls
 * and never invokes a listener. Because it implements LBClient, calling code can run unchanged
 * outside Android.
 */
using System;
using UnityEngine;
using SDK.Common;
using SDK.Android;

namespace SDK.Common
{
	//Dùng để hỗ trợ cho việc code đc dễ dàng, chỗ nào khai báo LBClient thì thay bằng SDKClientFactory.GetILBClient()
	internal class DummyLBClient:LBClient
	{
		/// <summary>
		/// The listener argument is ignored, so this client never delivers OnActivityResult.
		/// </summary>
		public DummyLBClient(ILBListener listener)
		{
			Debug.Log("Created DummyLBClient");
		}

		public void init()
		{
			Debug.Log("Dummy LB init");
		}

		public void connect()
		{
			Debug.Log("Dummy LB connect");
		}

		public void disConnect()
		{
			Debug.Log("Dummy LB disConnect");
		}

		public void signin()
		{
			Debug.Log("Dummy LB signin");
		}

		public void signout()
		{
			Debug.Log("Dummy LB signout");
		}

		/// <summary>
		/// Always reports not signed in, so any caller that checks sign-in first takes its
		/// signed-out path.
		/// </summary>
		public bool isSignedIn()
		{
			Debug.Log("Dummy LB isSignedIn");
			return false;
		}

		public void showAllLeaderboards()
		{
			Debug.Log("Dummy LB showAllLeaderboards");
		}

		public void showLeaderboard(String leaderboardID)
		{
			Debug.Log("Dummy LB showLeaderboard: " + leaderboardID);
		}

		public void showAchievements()
		{
			Debug.Log("Dummy LB showAchievements");
		}

		public void unlockAchievement(String achievementID)
		{
			Debug.Log("Dummy LB unlockAchievement: " + achievementID);
		}

		public void incrementAchievement(String achievementID, int score)
		{
			Debug.Log("Dummy LB incrementAchievement: " + achievementID + " & score = " + score);
		}

		public void submitScore(String leaderboardID, int score)
		{
			Debug.Log("Dummy LB submitScore: " + "id=" + leaderboardID + " & score=" + score);
		}

		public void onActivityResult(int requestCode, int resultCode)
		{
			// Only logs the two codes; nothing is forwarded.
			Debug.Log("Dummy LB onActivityResult: requestCode = " + requestCode + ", resultCode = " + resultCode);
		}

		public void showTest(String str)
		{
			Debug.Log("Dummy " + str);
		}
	}
}
