// Plays the host's part: first Unity's (a scene, the project's load methods, one touch and one frame),
// then a game's, which uses the ad and channel clients.
using System;
using System.IO;
using EvneTix.ChannelAds.Common;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        var canvas = new GameObject("Canvas");
        var label = new GameObject("Label");
        label.transform.SetParent(canvas.transform);
        label.AddComponent<Text>().text = "Hello from the scene";

        Player.Load(typeof(DebugTool).Assembly);
        Input.touches = new[] { new Touch { phase = TouchPhase.Ended } };
        Player.Frame();
        Console.WriteLine(File.ReadAllText(Application.persistentDataPath + "/scenelog.txt"));

        PlayAds();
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

        ads.CreateChannelAds("video-unit");
        Console.WriteLine("IsLoaded: " + ads.IsLoaded());
        ads.LoadChannelAds();
        ads.ShowChannelAds();
        ads.HideChannelAds();
        Console.WriteLine("IsLoaded: " + ads.IsLoaded());
    }
}
