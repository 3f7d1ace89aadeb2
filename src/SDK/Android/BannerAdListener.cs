/*
 * Receives Java-side banner callbacks as an AndroidJavaProxy whose interface name comes from
 * Utils. Each method forwards its call unchanged to the wrapped IBannerAdListener.
 */
using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
	//Được gọi bởi native android
	//Kế thừa lớp AndroidJavaProxy
	internal class BannerAdListener : AndroidJavaProxy
	{
		private IBannerAdListener listener;

		internal BannerAdListener(IBannerAdListener listener):base(Utils.UnityBannerAdsListenerClassName)
		{
			this.listener = listener;
		}

		private void OnOpendListener()
		{
			listener.OnOpendListener();
		}

		/// <summary>
		/// The error text is passed through exactly as the native side supplies it.
		/// </summary>
		private void OnFailedListener(string error)
		{
			listener.OnFailedListener(error);
		}

		private void OnDismissListener()
		{
			listener.OnDismissListener();
		}

		private void OnLoadedListener()
		{
			listener.OnLoadedListener();
		}
	}
}
