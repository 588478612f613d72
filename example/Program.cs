// Plays the host's part: first Unity's (a scene, the project's load methods, one touch and one frame),
// then a game's, which uses the ad and channel clients.
using System;
using System.IO;
using EvneTix.ChannelAds.Common;
using EvneTix.ChannelSDK.Common;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Builds a two-object scene, runs the load methods and one frame, then prints scenelog.txt
    /// from the data folder; File.ReadAllText throws FileNotFoundException if no such file exists
    /// by then.
    /// </summary>
    public static void Main()
    {
        var canvas = new GameObject("Canvas");
        var label = new GameObject("Label");
        // Parenting Label under Canvas leaves Canvas as the only root of the two, and
        // GameObject.Find matches root objects only, as "/Canvas".
        label.transform.SetParent(canvas.transform);
        label.AddComponent<Text>().text = "Hello from the scene";

        // The scene is built before this line, so any load method that searches loaded objects can
        // reach Canvas and Label.
        Player.Load(typeof(DebugTool).Assembly);
        // The touches are set before Frame, so each Update it sends sees touchCount 1 and a touch
        // in phase Ended.
        Input.touches = new[] { new Touch { phase = TouchPhase.Ended } };
        Player.Frame();
        Console.WriteLine(File.ReadAllText(Application.persistentDataPath + "/scenelog.txt"));

        PlayAds();
        PlayChannel();
    }

    private static void PlayAds()
    {
        var ads = new ChannelAdsClient();
        ads.OnAdLoaded += (s, e) => Console.WriteLine("OnAdLoaded");
        ads.OnAdFailedToLoad += (s, e) => Console.WriteLine("OnAdFailedToLoad: " + e.Message);
        ads.OnAdOpening += (s, e) => Console.WriteLine("OnAdOpening");
        ads.OnAdStarted += (s, e) => Console.WriteLine("OnAdStarted");
        ads.OnAdClick += (s, e) => Console.WriteLine("OnAdClick");
        ads.OnAdClosed += (s, e) => Console.WriteLine("OnAdClosed");
        ads.OnAdRewarded += (s, e) => Console.WriteLine("OnAdRewarded: " + e.Message);
        ads.OnAdLeavingApplication += (s, e) => Console.WriteLine("OnAdLeavingApplication");
        ads.OnVideoCloseAfterComplete += (s, e) => Console.WriteLine("OnVideoCloseAfterComplete");
        ads.OnFrequency += (s, e) => Console.WriteLine("OnFrequency");
        ads.OnNetError += (s, e) => Console.WriteLine("OnNetError: " + e.Message);

        // The ad unit is created before the load; a load without one raises OnAdFailedToLoad
        // instead of OnAdLoaded.
        ads.CreateChannelAds("video-unit");
        // This prints False: nothing is loaded yet. Showing consumes the loaded ad, so the second
        // IsLoaded prints False as well.
        Console.WriteLine("IsLoaded: " + ads.IsLoaded());
        ads.LoadChannelAds();
        ads.ShowChannelAds();
        ads.HideChannelAds();
        Console.WriteLine("IsLoaded: " + ads.IsLoaded());
    }

    private static void PlayChannel()
    {
        var channel = new ChannelClient();
        channel.OnInitializeFailed += (s, e) => Console.WriteLine("OnInitializeFailed: " + e.Message);
        channel.OnPurchaseFailed += (s, e) => Console.WriteLine("OnPurchaseFailed: " + e.Message);
        channel.OnPurchaseSuccess += (s, e) => Console.WriteLine("OnPurchaseSuccess: " + e.Message);
        channel.OnResumePurchase += (s, e) => Console.WriteLine("OnResumePurchase: " + e.Message);
        channel.OnTixianSuccess += (s, e) => Console.WriteLine("OnTixianSuccess");

        // The store is initialized first, because a purchase before InitStoreClient raises
        // OnInitializeFailed.
        channel.InitStoreClient();
        channel.ConstructItem(new ProductInfo("gems_60", "60 Gems", "A small bag of gems", "6.00"));
        channel.ConstructItem(new ProductInfo("no_ads", "No Ads", "Removes the ads", "12.00"));
        foreach (var product in channel.GetProductInfos())
            Console.WriteLine("Product: " + product.getProductID() + ", " + product.getProductName() + ", " + product.getProductPrice());
        // Pays is false unless it is set, so this prints "OnPurchaseFailed: not paid: gems_60".
        channel.InitiatePurchase("gems_60");
        channel.TrackEvent("level_start", "1");
        // No setting is stored for this, so the client falls back to 120, the value the tests
        // expect.
        Console.WriteLine("GetServiceTimeWithAdFullVideo: " + channel.GetServiceTimeWithAdFullVideo());
        channel.ShowTips("Welcome back");
        channel.ShowFriendGameList();
    }
}
