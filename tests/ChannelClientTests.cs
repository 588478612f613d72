/*
 * Checks the channel client against the ChannelSDK stub. The stub's Pays flag, Settings table and
 * Calls list are static, so every test shares them, and the constructor resets all three first;
 * xUnit runs the tests of one class one at a time. Event handlers append to a per-instance list.
 * The tests compare that list, the Calls log or the returned values with what each client call
 * should reach on the Java side.
 */
using System.Collections.Generic;
using System.Linq;
using com.evnetix.channelsdk;
using EvneTix.ChannelSDK.Common;
using UnityEngine;
using Xunit;
using ProductInfo = EvneTix.ChannelSDK.Common.ProductInfo;

public class ChannelClientTests
{
    private readonly ChannelClient channel = new ChannelClient();
    private readonly List<string> events = new List<string>();
    private readonly ProductInfo gems = new ProductInfo("gems", "Gems", "A bag of gems", "6.00");

    public ChannelClientTests()
    {
        ChannelSDK.Pays = false;
        ChannelSDK.Settings.Clear();
        ChannelSDK.Calls.Clear();
        channel.OnInitializeFailed += (s, e) => events.Add("OnInitializeFailed");
        channel.OnPurchaseFailed += (s, e) => events.Add("OnPurchaseFailed");
        channel.OnPurchaseSuccess += (s, e) => events.Add("OnPurchaseSuccess:" + e.Message);
        channel.OnResumePurchase += (s, e) => events.Add("OnResumePurchase:" + e.Message);
        channel.OnTixianSuccess += (s, e) => events.Add("OnTixianSuccess");
    }

    [Fact]
    public void StoreListsTheConstructedProducts()
    {
        channel.ConstructItem(gems);
        // The array fills ConstructItem's params in one call, and the list keeps the order: gems,
        // coins, skin.
        channel.ConstructItem(new[] { new ProductInfo("coins", "Coins", "A pile of coins", "1.00"), new ProductInfo("skin", "Skin", "A new look", "3.00") });

        Assert.Equal(new[] { "gems", "coins", "skin" }, channel.GetProductInfos().Select(p => p.getProductID()));
        var coins = channel.GetProductInfo("coins");
        Assert.Equal(new[] { "coins", "Coins", "A pile of coins", "1.00" },
            new[] { coins.getProductID(), coins.getProductName(), coins.getProductDes(), coins.getProductPrice() });
        // An ID with no product gives null.
        Assert.Null(channel.GetProductInfo("none"));
    }

    [Fact]
    public void UnpaidStoreFailsEveryPurchaseAndPaysNoRedPack()
    {
        channel.InitStoreClient();
        channel.ConstructItem(gems);
        // With Pays false, the three "gems" purchases fail as unpaid, and "none" fails as an
        // unknown product. The red pack sends nothing while Pays is false. That gives four
        // OnPurchaseFailed and no OnTixianSuccess.
        channel.InitiatePurchase("gems");
        channel.InitiatePurchase(gems);
        channel.InitiatePurchaseDialog(gems);
        channel.InitiatePurchase("none");
        channel.PostWxRedPack(5);

        Assert.Equal(Enumerable.Repeat("OnPurchaseFailed", 4), events);
    }

    [Fact]
    public void PaidPurchaseSucceedsAndResumes()
    {
        ChannelSDK.Pays = true;
        channel.InitStoreClient();
        channel.ConstructItem(gems);
        channel.InitiatePurchase(gems);
        // CheckPay replays every paid ID, here only "gems", as OnResumePurchase.
        channel.CheckPay();
        // With Pays set, the stub sends onTixianSuccess with the amount as the float 5.
        channel.PostWxRedPack(5);

        Assert.Equal(new[] { "OnPurchaseSuccess:gems", "OnResumePurchase:gems", "OnTixianSuccess" }, events);
    }

    [Fact]
    public void PurchaseBeforeInitStoreClientFailsToInitialize()
    {
        channel.ConstructItem(gems);
        // Without InitStoreClient the purchase fails to initialize, even though the product
        // exists.
        channel.InitiatePurchase("gems");

        Assert.Equal(new[] { "OnInitializeFailed" }, events);
    }

    [Fact]
    public void TrackMethodsReachTheirOwnJavaMethods()
    {
        channel.TrackEventUMeng("level", "start");
        // The C# name TrackEventReyun reaches the Java method trackEventReYun. SetToutiaoRegister
        // sends the tag Creator_Role_Register to SetRegister.
        channel.TrackEventReyun("level", "start");
        channel.TrackEvent("level", "start");
        channel.TrackEventGarletra("level", "start");
        channel.TrackEventTouTiao("level", "start");
        channel.SetToutiaoRegister();

        Assert.Equal(new[] { "trackEventUMeng(level, start)", "trackEventReYun(level, start)", "trackEvent(level, start)",
            "trackEventGarletra(level, start)", "trackEventTouTiao(level, start)", "SetRegister(Creator_Role_Register)" }, ChannelSDK.Calls);
    }

    [Fact]
    public void ServiceTimesFallBackOnlyWhenTheServerSentZero()
    {
        // With the table empty the stub returns 0, and the client answers 120 and 600 instead. The
        // stored 90 and 30 come back unchanged, so 30, below 600, shows that no minimum is
        // imposed.
        Assert.Equal(120, channel.GetServiceTimeWithAdFullVideo());
        Assert.Equal(600, channel.GetServiceTimeWithAdRewardVideo());

        ChannelSDK.Settings["GetServiceTimeWithAdFullVideo"] = 90;
        ChannelSDK.Settings["GetServiceTimeWithAdRewardVideo"] = 30;
        Assert.Equal(90, channel.GetServiceTimeWithAdFullVideo());
        Assert.Equal(30, channel.GetServiceTimeWithAdRewardVideo());
    }

    [Fact]
    public void SettingsComeFromTheServersTable()
    {
        // Keys are the stub's method names. Values are unboxed to the exact return type, so the
        // money limit must be stored as a float (0.5f); a double 0.5 would throw
        // InvalidCastException.
        ChannelSDK.Settings["IsDebugMode"] = true;
        ChannelSDK.Settings["GetReviveControlRate"] = 40;
        ChannelSDK.Settings["GetWinHongBaoRate"] = true;
        ChannelSDK.Settings["GetFullVideoToRewardVideoRate"] = true;
        ChannelSDK.Settings["Get1YuanLimit"] = 3;
        ChannelSDK.Settings["Get5YuanLimit"] = 2;
        ChannelSDK.Settings["GetHonbaoMoneyLimit"] = 0.5f;

        // The three boolean settings that are never stored come back false, the default.
        Assert.Equal(new object[] { true, 40, false, true, false, true, 3, 2, 0.5f, false }, new object[]
        {
            channel.IsDebugMode(), channel.GetReviveControlRate(), channel.GetFaiHongBaoRate(), channel.GetWinHongBaoRate(),
            channel.GetHongBaoAutoClickRate(), channel.GetFullVideoToRewardVideoRate(), channel.Get1YuanLimit(),
            channel.Get5YuanLimit(), channel.GetHonbaoMoneyLimit(), channel.GetFriendGameListShowRate(),
        });
    }

    [Fact]
    public void ScreensAndMessagesReachTheJavaSide()
    {
        channel.ShowFriendGameList();
        channel.HideFriendGameList();
        // Several C# names reach shorter Java names: ShowMoreGameVerticalList calls
        // showMoreGameVList, and CheckVersionUpdate calls CheckUpdate.
        channel.ShowMoreGameVerticalList();
        channel.HideMoreGameVerticalList();
        channel.ShowMoreGameHorizontalList(2);
        channel.HideMoreGameHorizontalList();
        channel.ShowHorizontalCecycleList(1);
        channel.HideHorizontalCecycleList();
        channel.ShowTips("a tip");
        channel.ShowMsg("a message");
        channel.CheckVersionUpdate();
        channel.JumpGameCenter();
        channel.ShowPrivacy();
        channel.OnExit();

        Assert.Equal(new[] { "showFriendGameList()", "hideFriendGameList()", "showMoreGameVList()", "hideMoreGameVList()",
            "showMoreGameHList(2)", "hideMoreGameHList()", "showHorizontalCecycleList(1)", "hideHorizontalCecycleList()",
            "ShowTips(a tip)", "ShowMsg(a message)", "CheckUpdate()", "JumpGameCenter()", "showPrivacy()", "OnExit()" }, ChannelSDK.Calls);
    }

    [Fact]
    public void CallReachesTheJavaMethodOfThatName()
    {
        // Call<AndroidJavaObject> wraps the Java product that ConstructProductInfo returns, and
        // passing it back unwraps it to that object for ConstructItem.
        channel.Call("ConstructItem", new object[] { channel.Call<AndroidJavaObject>("ConstructProductInfo", new object[] { "gems", "Gems", "A bag of gems", "6.00" }) });
        channel.Call("OnExit");

        Assert.Equal("gems", channel.Call<AndroidJavaObject>("GetProductInfo", new object[] { "gems" }).Call<string>("getProductID"));
        // The returned array is wrapped element by element into AndroidJavaObject[], which holds
        // the one product.
        Assert.Single(channel.Call<AndroidJavaObject[]>("GetProductInfos"));
        // Only OnExit is recorded, because the store calls do not write to Calls.
        Assert.Equal(new[] { "OnExit()" }, ChannelSDK.Calls);
    }
}
