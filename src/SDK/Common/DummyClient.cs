using System;
using UnityEngine;
using SDK.Common;
using SDK.Android;

namespace SDK.Common
{
	//Dùng để hỗ trợ cho việc code đc dễ dàng, chỗ nào khai báo SDKClient thì thay bằng SDKClientFactory.getISDKClient()
	internal class DummyClient : SDKClient
	{
		public DummyClient(ISDKListener listener)
		{
			Debug.Log("Created DummyClient");
		}

		public void startSDK()
		{
			Debug.Log("Dummy start SDK");
		}
			
		public void exitApp()
		{
			Debug.Log("Dummy exit App");
			// This quits the app at once, with no exit prompt as on Android.
			Application.Quit();
		}

		public void showTest(String str)
		{
			Debug.Log("Dummy " + str);
		}
			
	}
}
