/*
 * Callbacks for opened, failed and dismissed ads, each naming the ad type and parameter.
 */
namespace SDK.Common
{
	interface IAdListener
	{
		void OnOpendListener(string adsType, string param);
		
		void OnFailedListener(string adsType, string param, string error);
		
		void OnDismissListener(string adsType, string param);
	}
}
