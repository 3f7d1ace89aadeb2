/*
 * Contract for leaderboards and achievements: init, connect, sign in and out, show boards, unlock
 * or increment achievements, and submit scores.
 */
namespace SDK.Common
{
    interface LBClient
    {
		void init();

		void connect();
		void disConnect();

		void signin ();
		void signout ();
		bool isSignedIn();

		void showAllLeaderboards();
		void showLeaderboard(string leaderboardID);

		void showAchievements();
		void unlockAchievement(string achievementID);
		void incrementAchievement(string achievementID,int score);
 
		void submitScore(string leaderboardID, int score);

        /// <summary>
        /// Takes the same request and result codes as ILBListener.OnActivityResult.
        /// </summary>
        void onActivityResult(int requestCode, int resultCode);

		void showTest(string  str);
    }  
	   
}
