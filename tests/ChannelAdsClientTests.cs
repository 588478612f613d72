/*
 * Checks the ad client against the ChannelAdsView stub. Each event handler appends its name, with
 * a colon and the message where the event has one, to a list. Each test then compares that list or
 * the client's answers with what its calls should produce. xUnit builds a new instance for each
 * test, so every test starts with a fresh client and an empty list.
 */
using System.Collections.Generic;
using EvneTix.ChannelAds.Common;
using Xunit;

public class ChannelAdsClientTests
{
    private readonly ChannelAdsClient ads = new ChannelAdsClient();
    private readonly List<string> events = new List<string>();

    public ChannelAdsClientTests()
    {
        ads.OnAdLoaded += (s, e) => events.Add("OnAdLoaded");
        ads.OnAdFailedToLoad += (s, e) => events.Add("OnAdFailedToLoad:" + e.Message);
        ads.OnAdOpening += (s, e) => events.Add("OnAdOpening");
        ads.OnAdStarted += (s, e) => events.Add("OnAdStarted");
        ads.OnAdClick += (s, e) => events.Add("OnAdClick");
        ads.OnAdClosed += (s, e) => events.Add("OnAdClosed");
        ads.OnAdRewarded += (s, e) => events.Add("OnAdRewarded:" + e.Message);
        ads.OnAdLeavingApplication += (s, e) => events.Add("OnAdLeavingApplication");
        ads.OnVideoCloseAfterComplete += (s, e) => events.Add("OnVideoCloseAfterComplete");
        ads.OnFrequency += (s, e) => events.Add("OnFrequency");
        ads.OnNetError += (s, e) => events.Add("OnNetError:" + e.Message);
    }

    [Fact]
    public void AdLoadsShowsHidesAndIsDestroyed()
    {
        ads.CreateChannelAds("unit-1");
        ads.LoadChannelAds();
        Assert.True(ads.IsLoaded());
        ads.ShowChannelAds();
        // Showing removes the loaded ad for the plain node, so the client no longer reports it as
        // loaded.
        Assert.False(ads.IsLoaded());
        ads.HideChannelAds();
        Assert.Equal(new[] { "OnAdLoaded", "OnAdOpening", "OnAdStarted", "OnAdClosed" }, events);

        // Destroying clears the ad units, so the next load fails; its event is events[4], the
        // fifth entry after the four above.
        ads.DestroyChannelAds();
        ads.LoadChannelAds();
        Assert.StartsWith("OnAdFailedToLoad:", events[4]);
        Assert.Equal("com.evnetix.channelads.ChannelAdsView", ads.MediationAdapterClassName());
    }

    [Fact]
    public void NodeStaysApartFromThePlainAd()
    {
        // The array passes both units as CreateChannelAds' params in one call.
        ads.CreateChannelAds(new object[] { "unit-1", "unit-2" });
        ads.LoadChannelAds("2");
        Assert.True(ads.IsCanShow("2"));
        // A load for node "2" leaves the plain calls' own node unloaded.
        Assert.False(ads.IsCanShow());

        // Nothing is loaded for the plain node, so this show returns without any callback, and the
        // list keeps its single entry.
        ads.ShowChannelAds();
        Assert.Equal(new[] { "OnAdLoaded" }, events);
        ads.ShowChannelAds("2");
        Assert.Equal(new[] { "OnAdLoaded", "OnAdOpening", "OnAdStarted" }, events);
        // Showing node "2" consumed its load.
        Assert.False(ads.IsCanShow("2"));
    }

    [Fact]
    public void LoadBeforeAnyAdUnitFailsWithItsReason()
    {
        ads.LoadChannelAds("1");

        Assert.Equal(new[] { "OnAdFailedToLoad:no ad unit created" }, events);
    }

    [Fact]
    public void JavaCallbacksRaiseTheirOwnEvents()
    {
        void Deliver(ChannelAdsClient client)
        {
            client.Invoke("onAdClick");
            client.Invoke("onAdRewarded", "coins");
            // The Java name onAdLeftApplication raises the event OnAdLeavingApplication, so the
            // two names differ.
            client.Invoke("onAdLeftApplication");
            client.Invoke("onVideoCloseAfterComplete");
            client.Invoke("onFrequency");
            client.Invoke("onNetError", "timeout");
            client.Invoke("onAdFailedToLoad", "no fill");
        }

        Deliver(ads);
        // The second client has no handlers, so its callbacks add nothing here, and raising events
        // without subscribers must not throw.
        Deliver(new ChannelAdsClient());

        Assert.Equal(new[] { "OnAdClick", "OnAdRewarded:coins", "OnAdLeavingApplication", "OnVideoCloseAfterComplete",
            "OnFrequency", "OnNetError:timeout", "OnAdFailedToLoad:no fill" }, events);
    }

    [Fact]
    public void CallReachesTheJavaMethodOfThatName()
    {
        // Call reaches the ad view's public method of that name by reflection; Call<bool> returns
        // its result unchanged.
        ads.Call("CreateChannelAds", new object[] { "unit-1" });
        ads.Call("LoadChannelAds");

        Assert.True(ads.Call<bool>("IsLoaded"));
        Assert.False(ads.Call<bool>("IsCanShow", new object[] { "2" }));
    }
}
