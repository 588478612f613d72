/*
 * Wraps a Java channel object for payments, tracking events, server-side switches and game-list
 * views, and also acts as that object's listener. The constructor creates the Java object with
 * this proxy as listener, and most methods then forward to one Java method by name, converting the
 * result with the type argument of Call. Products cross the bridge as four strings. Going out,
 * Java builds a product object from id, name, description and price; coming back, those four
 * getters rebuild a C# ProductInfo. Java reports initialization, purchase, restore and withdrawal
 * results through the lower-case on methods, which raise the C# events with a
 * PurchaseResultEventArgs.
 */
using System;
using EvneTix.Channel;
using EvneTix.ChannelSDK.Common;
using UnityEngine;
namespace EvneTix.ChannelSDK.Common
{
    public partial class ChannelClient : AndroidJavaProxy
    {
        /// <summary>
        /// Set only in the constructor, and every Java call in this class goes through it.
        /// </summary>
        private AndroidJavaObject channelClient;

        public ChannelClient() : base("com.evnetix.channelsdk.ChannelListener")
        {
            // This proxy is the listener Java calls back on by name, so the on methods below must
            // keep their exact names.
            channelClient = new AndroidJavaObject("com.evnetix.channelsdk.ChannelSDK", this);
        }

        #region 支付事件处理
        public event EventHandler<PurchaseResultEventArgs> OnInitializeFailed;

        public event EventHandler<PurchaseResultEventArgs> OnPurchaseFailed;

        public event EventHandler<PurchaseResultEventArgs> OnPurchaseSuccess;

        public event EventHandler<PurchaseResultEventArgs> OnResumePurchase;

        public event EventHandler<PurchaseResultEventArgs> OnTixianSuccess;
        #endregion


        #region 渠道基础
        public void OnExit() 
        {
            channelClient.Call("OnExit");
        }
        #endregion


        #region 支付
        /// <summary>
        /// 初始化支付
        /// </summary>
        public void InitStoreClient()
        {
            channelClient.Call("InitStoreClient");
        }

        /// <summary>
        /// 初始化支付商品
        /// </summary>
        public void ConstructItem(ProductInfo product)
        {
            // Makes two Java calls. ConstructProductInfo first builds a Java product from the four
            // getter strings, then ConstructItem receives that object. InitiatePurchase and
            // InitiatePurchaseDialog build the product the same way.
            channelClient.Call("ConstructItem",channelClient.Call<AndroidJavaObject>("ConstructProductInfo",product.getProductID(),product.getProductName(),product.getProductDes(), product.getProductPrice()));
        }

        /// <summary>
        /// 初始化支付商品
        /// </summary>
        public void ConstructItem(ProductInfo[] _info){
            // Each product goes to Java as a Java product object, as the single-product overload
            // builds it.
            foreach (var info in _info) ConstructItem(info);
        }

        /// <summary>
        /// 通过商品ID，获取商品详情
        /// </summary>
        /// <param name="_itemID">商品ID</param>
        public ProductInfo GetProductInfo(string _itemID)
        {
            // When Java returns no object the result is null, not an empty product.
            var productinfo = channelClient.Call<AndroidJavaObject>("GetProductInfo", _itemID);
            if(productinfo == null)
                return null;

            // The getter results go to the constructor in id, name, description, price order, the
            // same order used when building Java products.
            return new ProductInfo(productinfo.Call<string>("getProductID"), productinfo.Call<string>("getProductName"),
                productinfo.Call<string>("getProductDes"),productinfo.Call<string>("getProductPrice"));
        }

        /// <summary>
        /// 获取商品列表
        /// </summary>
        public ProductInfo[] GetProductInfos()
        {
            var productinfos = channelClient.Call<AndroidJavaObject[]>("GetProductInfos");
            // A null Java array gives null, and an empty one gives an empty array.
            if (productinfos == null)
                return null;
            ProductInfo[] pArray = new ProductInfo[productinfos.Length];
            for (int i = 0; i < productinfos.Length; i++)
            {
                var info = productinfos[i];
                // Index i of the result matches index i of the Java array, so the order is kept.
                pArray[i] = new ProductInfo(info.Call<string>("getProductID"), info.Call<string>("getProductName"),
                info.Call<string>("getProductDes"), info.Call<string>("getProductPrice"));
            }
            return pArray;
        }

        /// <summary>
        /// 支付
        /// </summary>
        public void InitiatePurchase(string ID){
            // This overload sends only the id string, while the ProductInfo overload sends a full
            // Java product object.
            channelClient.Call("InitiatePurchase",ID);
        }

        public void InitiatePurchase(ProductInfo product)
        {
            channelClient.Call("InitiatePurchase", channelClient.Call<AndroidJavaObject>("ConstructProductInfo", product.getProductID(), product.getProductName(), product.getProductDes(), product.getProductPrice()));
        }

        /// <summary>
        /// 初始化失败
        /// </summary>
        public void onInitializeFailed(string error)
        {
            Utils.Log("onInitializeFailed");
            // Logging happens here before handlers run, but onPurchaseSuccess and onTixianSuccess
            // log after, so a throwing handler skips only those two logs.
            if (OnInitializeFailed != null)
            {
                var args = new PurchaseResultEventArgs
                {
                    Message = error,
                };
                OnInitializeFailed(this, args);
            }
        }
       

        /// <summary>
        /// 支付成功的返回方法
        /// </summary>
        public void onPurchaseSuccess(string error)
        {
            if (OnPurchaseSuccess != null)
            {
                // Message carries the string Java sent with the success callback.
                var args = new PurchaseResultEventArgs()
                {
                    Message = error,
                };
                OnPurchaseSuccess(this, args);
            }
            Utils.Log("onPurchaseSuccess");
        }

        /// <summary>
        /// 支付失败的回调方法
        /// </summary>
        public void onPurchaseFailed(string error)
        {
            Utils.Log("onPurchaseFailed");
            if (OnPurchaseFailed != null)
            {
                var args = new PurchaseResultEventArgs()
                {
                    Message = error,
                };
                OnPurchaseFailed(this, args);
            }
        }
        public void onResumePurchase(string ProductId)
        {
            Utils.Log("onResumePurchase");
            if (OnResumePurchase != null)
            {
                // For a restored purchase, Message holds the product id passed from Java.
                var args = new PurchaseResultEventArgs()
                {
                    Message = ProductId,
                };
                OnResumePurchase(this, args);
            }
        }
        #endregion


        public new T Call<T>(string _methodName)
        {
            return Call<T>(_methodName, new object[0]);
        }
        public new T Call<T>(string _methodName, object[] _content)
        {
            return channelClient.Call<T>(_methodName, _content);
        }
        public new void Call(string _methodName)
        {
            // Sends an empty argument array, so the Java method is called with no arguments.
            Call(_methodName,new object[]{});
            
        }
        public new void Call(string _methodName, object[] _content)
        {
            channelClient.Call(_methodName, _content);
        }

        /// <summary>
        /// 友盟的事件统计
        /// </summary>
        public void TrackEventUMeng(string event_name, string event_type)
        {
            // Each Track method passes the same two strings to a different Java tracking method,
            // and only the Java name differs.
            channelClient.Call("trackEventUMeng", event_name, event_type);
        }

        public void TrackEventReyun(string event_name, string event_type)
        {
            channelClient.Call("trackEventReYun", event_name, event_type);
        }

        public void TrackEvent(string event_name, string event_type)
        {
            channelClient.Call("trackEvent", event_name, event_type);
        }

        public void TrackEventGarletra(string event_name, string event_type)
        {
            channelClient.Call("trackEventGarletra", event_name, event_type);
        }

        public void TrackEventTouTiao(string event_name, string event_type)
        {
            channelClient.Call("trackEventTouTiao", event_name, event_type);
        }

        public bool IsDebugMode()
        {
            // The type argument sets the return type in the Java method lookup, so it must match
            // the Java declaration, here boolean.
            return channelClient.Call<bool>("IsDebugMode");
        }
        /// <summary>
        /// 显示tips
        /// </summary>
        public void ShowTips(string msg)
        {
            channelClient.Call("ShowTips", msg);
        }

#region 平台
        /// <summary>
        /// 平台查询最新版本
        /// </summary>
        public void CheckVersionUpdate ()
		{
            channelClient.Call ("CheckUpdate");
		}

        /// <summary>
        /// 平台查询复活概率版本
        /// </summary>
        public int GetReviveControlRate()
        {
            return channelClient.Call<int>("GetReviveControlRate"); //因为为int类型就直接调用int类型
        }

        /// <summary>
        /// 平台查询红包活动开关
        /// </summary>
        public bool GetFaiHongBaoRate()
        {
            return channelClient.Call<bool>("GetFaiHongBaoRate");
        }

        /// <summary>
        /// 平台查询红包活动开关
        /// </summary>
        public bool GetWinHongBaoRate()
        {
            return channelClient.Call<bool>("GetWinHongBaoRate");  //因为为bool类型所以就使用bool类型来调用
        }

        /// <summary>
        /// 平台查询红包自动点击版本
        /// </summary>
        public bool GetHongBaoAutoClickRate()
        {
            return channelClient.Call<bool>("GetHongBaoAutoClickRate");
        }

        /// <summary>
        /// 平台查询全屏看视频版本
        /// </summary>
        public bool GetFullVideoToRewardVideoRate()
        {
            return channelClient.Call<bool>("GetFullVideoToRewardVideoRate");
        }


        /// <summary>
        /// 提示消息
        /// </summary>
        public void ShowMsg(string msg)
        {
            channelClient.Call("ShowMsg",msg);
        }
        #endregion

        public void InitiatePurchaseDialog(ProductInfo product)
        {
            // Builds the Java product the same way as ConstructItem, then hands it to the dialog
            // variant instead of the direct purchase.
            channelClient.Call("InitiatePurchaseDialog", channelClient.Call<AndroidJavaObject>("ConstructProductInfo", product.getProductID(), product.getProductName(), product.getProductDes(), product.getProductPrice()));
        }

        /// 提现成功
        public void onTixianSuccess(float amount)
        {
            if (OnTixianSuccess != null)
            {
                // No field is set, so handlers receive empty arguments and the amount parameter
                // does not reach them.
                var args = new PurchaseResultEventArgs()
                {
                };
                OnTixianSuccess(this, args);
            }
            Utils.Log("onTixianSuccess");
        }

		public void CheckPay()
		{
			// The Java name is lower-case checkPay, unlike the C# method, and names must match
			// exactly.
			channelClient.Call ("checkPay");
		}
        #region 渠道SDK
        /// <summary>
        /// 跳转到微游戏
        /// </summary>
        public void JumpGameCenter() {
            channelClient.Call("JumpGameCenter");
        }

        public void SetToutiaoRegister()
        {
            // Always sends the same fixed label string to the Java register method.
            channelClient.Call("SetRegister", "Creator_Role_Register");
        }
        #endregion


        /// <summary>
        /// 前端获取微信提现金额
        /// </summary>
        public int Get1YuanLimit()
        {
            return channelClient.Call<int>("Get1YuanLimit");
        }

        /// <summary>
        /// 前端获取微信提现金额
        /// </summary>
        public int Get5YuanLimit()
        {
            return channelClient.Call<int>("Get5YuanLimit");
        }


        /// <summary>
        /// 前端获取红包金额
        /// </summary>
        public float GetHonbaoMoneyLimit()
        {
            // Read as a float, so the Java method must return float.
            return channelClient.Call<float>("GetHonbaoMoneyLimit");
        }

        /// <summary>
        /// 查询游戏列表显示
        /// </summary>
        public bool GetFriendGameListShowRate()
        {
            return channelClient.Call<bool>("GetFriendGameListShowRate");
        }

        /// <summary>
        /// 微信红包发放
        /// </summary>
        public void PostWxRedPack(int amount)
        {
            // The int amount goes to Java unchanged, with no conversion here.
            channelClient.Call("postWxRedPack",amount);
        }


        /// <summary>
        /// 朋友游戏列表
        /// </summary>
        public void ShowFriendGameList()
        {
            channelClient.Call("showFriendGameList");
        }
        /// <summary>
        /// 朋友游戏列表
        /// </summary>
        public void HideFriendGameList()
        {
            channelClient.Call("hideFriendGameList");
        }
        /// <summary>
        /// 更多游戏 竖版
        /// </summary>
        public void ShowMoreGameVerticalList()
        {
            channelClient.Call("showMoreGameVList");
        }
        /// <summary>
        /// 更多游戏 竖版
        /// </summary>
        public void HideMoreGameVerticalList()
        {
            channelClient.Call("hideMoreGameVList");
        }
        /// <summary>
        /// 更多游戏 横版
        /// </summary>
        public void ShowMoreGameHorizontalList(int position)
        {
            // The horizontal shows take an int position, passed through unchanged, while the
            // vertical and friend lists take no argument.
            channelClient.Call("showMoreGameHList",position);
        }
        /// <summary>
        /// 更多游戏 横版
        /// </summary>
        public void HideMoreGameHorizontalList()
        {
            channelClient.Call("hideMoreGameHList");
        }
        /// <summary>
        /// 游戏列表-横版 一直旋转
        /// </summary>
        public void ShowHorizontalCecycleList(int position)
        {
            channelClient.Call("showHorizontalCecycleList",position);
        }
        /// <summary>
        /// 游戏列表-横版 一直旋转
        /// </summary>
        public void HideHorizontalCecycleList()
        {
            channelClient.Call("hideHorizontalCecycleList");
        }

        /// <summary>
        /// 全屏视频触发倒计时
        /// </summary>
        public int GetServiceTimeWithAdFullVideo()
        {
            // A first result of zero is replaced by a default of 120. Any non-zero first result
            // leads to a second Java call, and the value of that second call is returned.
            int number = channelClient.Call<int>("GetServiceTimeWithAdFullVideo");
            if (number != 0)
                return channelClient.Call<int>("GetServiceTimeWithAdFullVideo");//服务端控制时间
            else
                return 120;//initial
        }

        /// <summary>
        /// 激励视频触发倒计时
        /// </summary>
        public int GetServiceTimeWithAdRewardVideo()
        {
            // Follows the same rule with a default of 600, so a first read of 0 returns 600.
            int number = channelClient.Call<int>("GetServiceTimeWithAdRewardVideo");
            if (number != 0)
                return channelClient.Call<int>("GetServiceTimeWithAdRewardVideo");//服务端控制时间
            else
                 return  600;//initial
        }

        /// <summary>
        /// 隐私政策
        /// </summary>
        public void ShowPrivacy()
        {
            channelClient.Call("showPrivacy");
        }
    }
}
