/*
 * Event data for store callbacks; Message holds their text, such as a product ID.
 */
using System;

namespace EvneTix.ChannelSDK.Common
{
    public class PurchaseResultEventArgs : EventArgs
    {
        public string Message { get; set; }
    }
}
