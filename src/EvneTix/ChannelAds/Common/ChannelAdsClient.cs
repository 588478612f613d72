/*
 * Bridges a Java ad view to C#. The object is both the Java listener proxy and the owner of the
 * Java view, which is created with this proxy as its listener. Requests such as create, load,
 * show, hide and destroy go out as named calls on that view. The view reports back by calling the
 * lower-case on methods by name, and each one raises the matching C# event when it has
 * subscribers. Failure, reward and network-error callbacks carry their string in
 * AdCallbackEventArgs.Message, and the others pass EventArgs.Empty.
 */
using System;
using UnityEngine;
using EvneTix.ChannelAds.Common;
using EvneTix.ChannelSDK.Common;
namespace EvneTix.ChannelAds.Common
{
    public partial class ChannelAdsClient : AndroidJavaProxy
    {
        /// <summary>
        /// Set only in the constructor, and every outgoing request goes through it.
        /// </summary>
        private AndroidJavaObject AdsView;

        public ChannelAdsClient() : base("com.evnetix.channelads.ChannelAdsListener")
        {
            // The proxy passed here is the listener the Java view calls back on. Callbacks run on
            // the Java thread that makes them, which need not be Unity's main thread.
            AdsView = new AndroidJavaObject("com.evnetix.channelads.ChannelAdsView", this);
        }

        #region 广告事件处理
        public event EventHandler<EventArgs> OnAdLoaded;     //广告加载完成

        public event EventHandler<AdCallbackEventArgs> OnAdFailedToLoad;  //广告加载失败

        public event EventHandler<EventArgs> OnAdOpening;  //广告展示

        public event EventHandler<EventArgs> OnAdStarted;  //广告开始

        public event EventHandler<EventArgs> OnAdClick;   // 广告点击

        public event EventHandler<EventArgs> OnAdClosed;     //关闭广告

        public event EventHandler<AdCallbackEventArgs> OnAdRewarded;         //激励广告（视频）奖励 AdCallbackEventArgs：type

        public event EventHandler<EventArgs> OnAdLeavingApplication; //离开应用

        public event EventHandler<EventArgs> OnVideoCloseAfterComplete;        // 激励广告播放完成之后关闭

        public event EventHandler<EventArgs> OnFrequency;  //广告频控视频激励

        public event EventHandler<AdCallbackEventArgs> OnNetError;  //广告网络错误

        #endregion

        public void CreateChannelAds(object adUnitId)
        {
            CreateChannelAds(new object[] { adUnitId });
        }
        /// <summary>
        /// The array is bound as the params arguments, so each element becomes its own Java
        /// argument. The one-object overload therefore makes a one-argument call, and an array of
        /// two ids makes a two-argument call.
        /// </summary>
        public void CreateChannelAds(object[] adUnitId)
        {
            AdsView.Call("CreateChannelAds",adUnitId);
        }

        public void LoadChannelAds()
        {
            AdsView.Call("LoadChannelAds");
        }

        public bool IsLoaded()
        {
            return AdsView.Call<bool>("IsLoaded");
        }

        public void ShowChannelAds()
        {
            AdsView.Call("ShowChannelAds");
        }

        public void HideChannelAds()
        {
            AdsView.Call("HideChannelAds");
        }

        public void DestroyChannelAds()
        {
            AdsView.Call("DestroyChannelAds");
        }

        public string MediationAdapterClassName()
        {
            return AdsView.Call<string>("MediationAdapterClassName");
        }

        #region 广告回调
        /// <summary>
        /// 广告加载完成
        /// </summary>
        public void onAdLoaded()
        {
            // The null check skips the raise when no handler is subscribed. Because the proxy
            // dispatches by name, each on method must keep the exact name the Java listener uses.
            if (OnAdLoaded != null)
            {
                OnAdLoaded(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 广告加载失败
        /// </summary>
        /// <param name="errorReason">错误码</param>
        public void onAdFailedToLoad(string errorReason)
        {
            if (OnAdFailedToLoad != null)
            {
                // Message holds the failure reason string exactly as Java sent it.
                var args = new AdCallbackEventArgs()
                {
                    Message = errorReason,
                };
                OnAdFailedToLoad(this, args);
            }
        }

        public void onAdOpening()
        {
            if (OnAdOpening != null)
            {
                OnAdOpening(this, EventArgs.Empty);
            }
        }

        public void onAdStarted()
        {
            if (OnAdStarted != null)
            {
                OnAdStarted(this, EventArgs.Empty);
            }
        }

        public void onAdClick()
        {
            if (OnAdClick != null)
            {
                OnAdClick(this, EventArgs.Empty);
            }
        }

        public void onAdClosed()
        {
            if (OnAdClosed != null)
            {
                OnAdClosed(this, EventArgs.Empty);
            }
        }


        public void onAdRewarded(string type)
        {
            if (OnAdRewarded != null)
            {
                // For a reward, Message carries the type string from Java.
                var args = new AdCallbackEventArgs()
                {
                    Message = type,
                };
                OnAdRewarded(this, args);
            }
        }

        public void onAdLeftApplication()
        {
            if (OnAdLeavingApplication != null)
            {
                OnAdLeavingApplication(this, EventArgs.Empty);
            }
        }

        public void onVideoCloseAfterComplete()
        {
            if (OnVideoCloseAfterComplete != null)
            {
                OnVideoCloseAfterComplete(this, EventArgs.Empty);
            }
        }

        public void onFrequency()
        {
            if (OnFrequency != null)
            {
                OnFrequency(this,EventArgs.Empty);
            }
        }

        public void onNetError(string error)
        {
            if (OnNetError != null)
            {
                var args = new AdCallbackEventArgs()
                {
                    Message = error
                };
                OnNetError(this, args);
            }
        }
        #endregion
        /// <summary>
        /// These forward any method name to the Java view. The forms without an array send zero
        /// arguments, and the array forms spread the array into separate Java arguments.
        /// </summary>
        public new T Call<T>(string _methodName)
        {
            return Call<T>(_methodName, new object[0]);
        }
        public new T Call<T>(string _methodName, object[] _content)
        {
            return AdsView.Call<T>(_methodName, _content);
        }
        public new void Call(string _methodName)
        {
            AdsView.Call(_methodName);
        }
        public new void Call(string _methodName, object[] _content)
        {
           AdsView.Call(_methodName, _content);
        }

        public bool IsCanShow()
        {
            return AdsView.Call<bool>("IsCanShow");
        }

        //指定节点展示广告
        public void ShowChannelAds(string node)
        {
            // Uses the same Java name as the parameterless show, with one string argument, so the
            // Java overload taking a node is the one called.
            AdsView.Call("ShowChannelAds", node);
        }

        //指定节点加载广告
        public void LoadChannelAds(string nodeIndex)
        {
            AdsView.Call("LoadChannelAds", nodeIndex);
        }

        //指定节点是否可显示广告
        public bool IsCanShow(string nodeIndex)
        {
            // The type argument sets the return type used in the Java method lookup, so the Java
            // IsCanShow taking one string must return boolean.
            return AdsView.Call<bool>("IsCanShow", nodeIndex);
        }
    }
}
