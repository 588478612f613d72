// Stand-in for the channel's Java ad object, com.evnetix.channelads.ChannelAdsView. No ad service runs
// here: a load always fills once an ad unit exists, and the ad is shown only as the callbacks it sends
// back through the listener proxy, as Java would.
using System.Collections.Generic;
using UnityEngine;

namespace com.evnetix.channelads
{
    public class ChannelAdsView
    {
        // The node of the calls that name none.
        private const string PlainNode = "";

        private readonly AndroidJavaProxy listener;
        private readonly HashSet<string> loaded = new HashSet<string>();
        private object[] adUnitIds;
        private bool shown;

        public ChannelAdsView(AndroidJavaProxy listener)
        {
            this.listener = listener;
        }

        public void CreateChannelAds(params object[] adUnitIds)
        {
            this.adUnitIds = adUnitIds;
        }

        public void LoadChannelAds()
        {
            LoadChannelAds(PlainNode);
        }

        public void LoadChannelAds(string node)
        {
            if (adUnitIds == null)
            {
                listener.Invoke("onAdFailedToLoad", "no ad unit created");
                return;
            }
            loaded.Add(node);
            listener.Invoke("onAdLoaded");
        }

        public bool IsLoaded()
        {
            return IsCanShow(PlainNode);
        }

        public bool IsCanShow()
        {
            return IsCanShow(PlainNode);
        }

        public bool IsCanShow(string node)
        {
            return loaded.Contains(node);
        }

        public void ShowChannelAds()
        {
            ShowChannelAds(PlainNode);
        }

        public void ShowChannelAds(string node)
        {
            if (!loaded.Remove(node))
                return;
            shown = true;
            listener.Invoke("onAdOpening");
            listener.Invoke("onAdStarted");
        }

        public void HideChannelAds()
        {
            if (!shown)
                return;
            shown = false;
            listener.Invoke("onAdClosed");
        }

        public void DestroyChannelAds()
        {
            adUnitIds = null;
            loaded.Clear();
        }

        public string MediationAdapterClassName()
        {
            return GetType().FullName;
        }
    }
}
