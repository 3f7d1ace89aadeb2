/*
 * Public entry point for the core SDK. It gets a platform client from SDKClientFactory, passing
 * itself as the listener, and turns the listener callbacks into C# events. startSDK, exitApp and
 * showTest only delegate to the client.
 */
using System;
using SDK.Common;
using SDK.Api;

namespace SDK.Api
{
    public class SDKControl : ISDKListener
    {
        private SDKClient client;

        /// <summary>
        /// The empty default delegates mean that raising an event never hits a null handler, even
        /// when nothing has subscribed.
        /// </summary>
        public event EventHandler<EventArgs> SDKFinishedListener = delegate {};
        public event EventHandler<EventArgs> SDKFinishedExcuteListener = delegate {};
        public event EventHandler<EventArgs> SDKErrorListener = delegate {};

        public SDKControl()
        {
            client = SDKClientFactory.GetISDKClient(this);
        }

        void ISDKListener.OnFinishedListener()
        {
            SDKFinishedListener(this, EventArgs.Empty);
        }

        void ISDKListener.OnFinishedExcuteListener()
        {
            SDKFinishedExcuteListener(this, EventArgs.Empty);
        }

        void ISDKListener.OnErrorListener()
        {
            SDKErrorListener(this, EventArgs.Empty);
        }

        public void startSDK()
        {
            client.startSDK();
        }

        public void exitApp()
        {
            client.exitApp();
        }

		public void showTest(String str)
		{
			client.showTest(str);
		}

    }
}
