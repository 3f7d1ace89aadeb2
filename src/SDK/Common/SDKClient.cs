/*
 * Contract for starting the SDK, exiting the app and showing a test string.
 */
namespace SDK.Common
{
    interface SDKClient
    {
		void startSDK();

		void exitApp();

		void showTest(string str);

    }
}
