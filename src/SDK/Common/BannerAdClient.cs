/*
 * Contract for a banner ad: listener setup, loading, showing, hiding and destroying.
 */
namespace SDK.Common
{
    interface BannerAdClient
    {		
		void setBannerAdListener();
		void loadBannerAd();	

		void showBannerAd();
		void hideBannerAd();
		void destroyBannerAd();
		
		void showTest(string str);
    }
}
