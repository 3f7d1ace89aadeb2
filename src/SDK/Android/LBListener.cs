using SDK.Common;
using UnityEngine;

namespace SDK.Android
{
	//Được gọi bởi native android
	//Kế thừa lớp AndroidJavaProxy
	internal class LBListener : AndroidJavaProxy
	{
		private ILBListener listener;

		internal LBListener(ILBListener listener) : base(Utils.UnityLBListenerClassName)
		{
			this.listener = listener;
		}

		/// <summary>
		/// Passes native activity results on so the leaderboard client can finish sign-in or UI
		/// flows.
		/// </summary>
		private void OnActivityResult(int requestCode, int resultCode)
		{
			listener.OnActivityResult(requestCode, resultCode);
		}
	}
}
