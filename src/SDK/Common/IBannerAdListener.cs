/*
 * Banner callbacks; unlike IAdListener, they carry no ad type or parameter.
 */
namespace SDK.Common
{
	interface IBannerAdListener
	{
		void OnOpendListener();
		
		void OnFailedListener(string error);
		
		void OnDismissListener();

		void OnLoadedListener();
	}
}
