/*
 * Event data for ad callbacks, with their text in Message.
 */
using System;

namespace EvneTix.ChannelAds.Common
{
    public class AdCallbackEventArgs : EventArgs
    {
        public string Message { get; set; }
    }
}
