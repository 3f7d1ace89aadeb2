using System;
using UnityEngine;
using SDK.Android;

namespace SDK.Common
{
	//Dùng để hỗ trợ cho việc code đc dễ dàng, chỗ nào khai báo GAClient thì thay bằng SDKClientFactory.GetIGAClient()
	internal class DummyGAClient : GAClient
	{
		public DummyGAClient()
		{
			Debug.Log("Created DummyClient");
		}

		public void trackAppView()
		{
			Debug.Log("GA track app view");
		}

		public void trackScreenView(string screenName)
		{
			Debug.Log("GA track screen view = " + screenName);
		}

		public void trackEvent(string screenName, string category, string action, string label)
		{
			Debug.Log("GA track event: screenName = " + screenName
					+ ", category = " + category
					+ ", action = " + action
					+ ", label = " + label);
		}

		/// <summary>
		/// Returns an empty string, so callers must not expect a real package name here.
		/// </summary>
		public string getPackageName()
		{
			Debug.Log("get packagename");
			return String.Empty;
		}
	}
}
