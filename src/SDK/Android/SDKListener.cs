/*
 * Proxy for the Java UnitySDKListener interface. It relays native finished, finished-execute and
 * error callbacks to the wrapped ISDKListener, which SDKControl turns into C# events.
 */
using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
	//Được gọi bởi native android
	//kế thừa lớp AndroidJavaProxy
	internal class SDKListener : AndroidJavaProxy
	{
		private ISDKListener listener;

		internal SDKListener(ISDKListener listener) : base(Utils.UnitySDKListenerClassName)
		{
			this.listener = listener;
		}

		private void OnFinishedListener()
		{
			listener.OnFinishedListener();
		}

		private void OnFinishedExcuteListener()
		{
			listener.OnFinishedExcuteListener();
		}

		private void OnErrorListener()
		{
			listener.OnErrorListener();
		}
	}
}
