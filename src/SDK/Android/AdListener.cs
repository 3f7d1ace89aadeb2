using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
	//Được gọi bởi native android
	//kế thừa lớp AndroidJavaProxy
	internal class AdListener : AndroidJavaProxy
	{
		private IAdListener listener;

		/// <summary>
		/// The Java interface name must match the native listener interface, or native calls will
		/// not reach these methods.
		/// </summary>
		internal AdListener(IAdListener listener) : base(Utils.UnityAdsListenerClassName)
		{
			this.listener = listener;
		}

		//quảng cáo được mở
		private void OnOpendListener(string adsType, string param)
		{
			listener.OnOpendListener(adsType, param);
		}

		//quảng cáo gặp lỗi: error - loại lỗi
		private void OnFailedListener(string adsType, string param, string error)
		{
			listener.OnFailedListener(adsType, param, error);
		}

		//quảng cáo bị dismiss
		private void OnDismissListener(string adsType, string param)
		{
			listener.OnDismissListener(adsType, param);
		}
	}
}
