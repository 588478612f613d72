// Stand-in for the channel's Java SDK object, com.evnetix.channelsdk.ChannelSDK. No billing, analytics,
// channel server or screen is here: the store answers unpaid unless a test sets Pays; the settings are
// a table that starts empty, as from a server that set nothing, and that a host or a test fills; every
// analytics or screen call is kept in Calls and printed. Results come back through the listener proxy.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace com.evnetix.channelsdk
{
    public class ChannelSDK
    {
        public static bool Pays;

        public static readonly Dictionary<string, object> Settings = new Dictionary<string, object>();

        public static readonly List<string> Calls = new List<string>();

        private readonly AndroidJavaProxy listener;
        private readonly List<ProductInfo> products = new List<ProductInfo>();
        private readonly List<string> paidIds = new List<string>();
        private bool storeReady;

        public ChannelSDK(AndroidJavaProxy listener)
        {
            this.listener = listener;
        }

        #region Store
        public void InitStoreClient()
        {
            storeReady = true;
        }

        public ProductInfo ConstructProductInfo(string id, string name, string des, string price)
        {
            return new ProductInfo(id, name, des, price);
        }

        public void ConstructItem(params ProductInfo[] items)
        {
            products.AddRange(items);
        }

        public ProductInfo GetProductInfo(string id)
        {
            return products.Find(p => p.getProductID() == id);
        }

        public ProductInfo[] GetProductInfos()
        {
            return products.ToArray();
        }

        public void InitiatePurchase(ProductInfo product)
        {
            InitiatePurchase(product.getProductID());
        }

        public void InitiatePurchaseDialog(ProductInfo product)
        {
            InitiatePurchase(product.getProductID());
        }

        public void InitiatePurchase(string id)
        {
            if (!storeReady)
                listener.Invoke("onInitializeFailed", "store not initialized");
            else if (GetProductInfo(id) == null)
                listener.Invoke("onPurchaseFailed", "no product " + id);
            else if (!Pays)
                listener.Invoke("onPurchaseFailed", "not paid: " + id);
            else
            {
                paidIds.Add(id);
                listener.Invoke("onPurchaseSuccess", id);
            }
        }

        public void checkPay()
        {
            foreach (var id in paidIds)
                listener.Invoke("onResumePurchase", id);
        }

        public void postWxRedPack(int amount)
        {
            if (Pays)
                listener.Invoke("onTixianSuccess", (float)amount);
        }
        #endregion

        #region Platform settings
        public bool IsDebugMode()
        {
            return Setting<bool>();
        }

        public int GetReviveControlRate()
        {
            return Setting<int>();
        }

        public bool GetFaiHongBaoRate()
        {
            return Setting<bool>();
        }

        public bool GetWinHongBaoRate()
        {
            return Setting<bool>();
        }

        public bool GetHongBaoAutoClickRate()
        {
            return Setting<bool>();
        }

        public bool GetFullVideoToRewardVideoRate()
        {
            return Setting<bool>();
        }

        public int Get1YuanLimit()
        {
            return Setting<int>();
        }

        public int Get5YuanLimit()
        {
            return Setting<int>();
        }

        public float GetHonbaoMoneyLimit()
        {
            return Setting<float>();
        }

        public bool GetFriendGameListShowRate()
        {
            return Setting<bool>();
        }

        public int GetServiceTimeWithAdFullVideo()
        {
            return Setting<int>();
        }

        public int GetServiceTimeWithAdRewardVideo()
        {
            return Setting<int>();
        }

        private static T Setting<T>([CallerMemberName] string name = null)
        {
            return Settings.TryGetValue(name, out var value) ? (T)value : default(T);
        }
        #endregion

        #region Analytics and screens
        public void trackEventUMeng(string name, string type)
        {
            Record(name, type);
        }

        public void trackEventReYun(string name, string type)
        {
            Record(name, type);
        }

        public void trackEvent(string name, string type)
        {
            Record(name, type);
        }

        public void trackEventGarletra(string name, string type)
        {
            Record(name, type);
        }

        public void trackEventTouTiao(string name, string type)
        {
            Record(name, type);
        }

        public void SetRegister(string tag)
        {
            Record(tag);
        }

        public void OnExit()
        {
            Record();
        }

        public void ShowTips(string msg)
        {
            Record(msg);
        }

        public void ShowMsg(string msg)
        {
            Record(msg);
        }

        public void CheckUpdate()
        {
            Record();
        }

        public void JumpGameCenter()
        {
            Record();
        }

        public void showPrivacy()
        {
            Record();
        }

        public void showFriendGameList()
        {
            Record();
        }

        public void hideFriendGameList()
        {
            Record();
        }

        public void showMoreGameVList()
        {
            Record();
        }

        public void hideMoreGameVList()
        {
            Record();
        }

        public void showMoreGameHList(int position)
        {
            Record(position.ToString());
        }

        public void hideMoreGameHList()
        {
            Record();
        }

        public void showHorizontalCecycleList(int position)
        {
            Record(position.ToString());
        }

        public void hideHorizontalCecycleList()
        {
            Record();
        }

        private static void Record(string first = null, string second = null, [CallerMemberName] string method = null)
        {
            var call = method + "(" + first + (second == null ? "" : ", " + second) + ")";
            Calls.Add(call);
            Console.WriteLine(call);
        }
        #endregion
    }
}
