/*
 * Contract for an interstitial ad; each operation but listener setup takes a string, and both
 * load-and-show calls return a bool.
 */
namespace SDK.Common
{
    interface IntertitialAdClient
    {
		void setAdListener();
		bool loadAndShow(string param);
		bool loadAndShowWithoutActivity(string param);
		void loadAd(string param);
		void loadAdWithoutActivity(string param);
		void showAd(string param);

		void showTest(string str);
    }
}
