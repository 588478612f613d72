// Plays the host's part: first Unity's (a scene, the project's load methods, one touch and one frame),
// then a game's, which uses the ad and channel clients.
using System;
using System.IO;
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
    }
}
