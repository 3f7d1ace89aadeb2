using System;

namespace SDK.Api
{
    public class AdListenerEventAgr : EventArgs
    {
        /// <summary>
        /// The key the ad was asked for, such as "next_level" or "back_to_menu".
        /// </summary>
        public string param;

        public AdListenerEventAgr(string param)
        {
            this.param = param;
        }
    }
}
