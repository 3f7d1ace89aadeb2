/*
 * Contract for tracking app views, screen views and events, and reading the package name.
 */
namespace SDK.Common
{
    interface GAClient
    {
        void trackAppView();
        void trackScreenView(string screenName);
        void trackEvent(string screenName, string category, string action, string label);

		string getPackageName();
    }
}
