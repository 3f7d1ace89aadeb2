/*
 * Non-Android interstitial client that only logs each call. The load-and-show and show calls also
 * report failure to the listener, with an empty ad type, the given param and the message "not
 * Android platform".
 */
using System;
using UnityEngine;
using SDK.Common;
using SDK.Android;

namespace SDK.Common
{
	//Dùng để hỗ trợ cho việc code đc dễ dàng, chỗ nào khai báo IntertitialAdClient thì thay bằng SDKClientFactory.GetIAdClient()
	internal class DummyAdClient : IntertitialAdClient
	{
		private IAdListener listener;

		public DummyAdClient(IAdListener listener)
		{
			this.listener = listener;
			Debug.Log("Created DummyAdClient");
		}

		public void setAdListener()
		{
			Debug.Log("Dummy set ads listener");
		}

		public bool loadAndShow(string param)
		{
			Debug.Log("Dummy load and show with activity, param = " + param);
			listener.OnFailedListener(string.Empty, param, "not Android platform");
			// Returns true even though it has just reported failure, so the failure is visible
			// only through the listener.
			return true;
		}

		public bool loadAndShowWithoutActivity(string param)
		{
			Debug.Log("Dummy load and show without activity, param = " + param);
			listener.OnFailedListener(string.Empty, param, "not Android platform");
			return true;
		}

		/// <summary>
		/// The plain load calls only log and do not notify the listener.
		/// </summary>
		public void loadAd(String param)
		{
			Debug.Log("Dummy load ad with activity, param = " + param);
		}

		public void loadAdWithoutActivity(String param)
		{
			Debug.Log("Dummy load ad without activity, param = " + param);
		}

		public void showAd(String param)
		{
			Debug.Log("Dummy show ad with activity, param = " + param);
			listener.OnFailedListener(string.Empty, param, "not Android platform");
		}

		public void showTest(String str)
		{
			Debug.Log("Dummy " + str);
		}
	}
}
