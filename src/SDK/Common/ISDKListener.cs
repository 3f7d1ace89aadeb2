/*
 * Three callbacks with no arguments, for completion and error outcomes.
 */
namespace SDK.Common
{
	interface ISDKListener
	{
		void OnFinishedListener();
		void OnFinishedExcuteListener();
		void OnErrorListener();
	}
}
