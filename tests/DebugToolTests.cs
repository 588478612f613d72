/*
 * Tests a debug tool that writes the scene hierarchy to scenelog.txt as a JSON array of root
 * objects once a frame sees an Ended touch. Each test gets a new temp directory as the persistent
 * data path and starts the tool. Frame sets that frame's touches and advances the player, and
 * DumpRoots uses it to force a dump and parse the result.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps one scene and one set of touches for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DebugToolTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test has its own directory and never
    /// sees another test's file.
    /// </summary>
    private readonly string logPath;

    public DebugToolTests()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        logPath = Application.persistentDataPath + "/scenelog.txt";
        // Every test calls this, so a repeated start must still leave a single tool.
        DebugTool.DebugToolStart();
    }

    private static void Frame(TouchPhase phase)
    {
        // Replaces the whole touch set with one touch in the given phase.
        Input.touches = new[] { new Touch { phase = phase } };
        Player.Frame();
    }

    private JsonElement[] DumpRoots()
    {
        // An Ended touch is what triggers the write.
        Frame(TouchPhase.Ended);
        return JsonDocument.Parse(File.ReadAllText(logPath)).RootElement.EnumerateArray().ToArray();
    }

    [Fact]
    public void EndedTouchDumpsTheSceneAsJson()
    {
        var root = new GameObject("DumpRoot");
        var child = new GameObject("Dump \"Child\"");
        child.transform.SetParent(root.transform);
        // The quotes, backslash and newline check that the dumped JSON escapes text correctly.
        child.AddComponent<Text>().text = "some words\non C:\\two lines";

        var dumped = DumpRoots().Single(r => r.GetProperty("name").GetString() == "DumpRoot");

        Assert.Equal("Transform", dumped.GetProperty("components")[0].GetProperty("type").GetString());
        var dumpedChild = dumped.GetProperty("children").EnumerateArray().Single();
        Assert.Equal("Dump \"Child\"", dumpedChild.GetProperty("name").GetString());
        // Index 1, since the Transform always comes first.
        var text = dumpedChild.GetProperty("components")[1];
        Assert.Equal("Text", text.GetProperty("type").GetString());
        Assert.Equal("some words\non C:\\two lines", text.GetProperty("text").GetString());
    }

    [Fact]
    public void NoEndedTouchWritesNothing()
    {
        // Neither an empty touch set nor a Began touch may create the file.
        Input.touches = new Touch[0];
        Player.Frame();
        Frame(TouchPhase.Began);

        Assert.False(File.Exists(logPath));
    }

    [Fact]
    public void ObjectWhoseTransformsAllHideIsLeftOut()
    {
        new GameObject("HiddenAlone").transform.hideFlags = HideFlags.HideInHierarchy;
        var hiddenParent = new GameObject("HiddenParent");
        hiddenParent.transform.hideFlags = HideFlags.HideInHierarchy;
        new GameObject("ShownChild").transform.SetParent(hiddenParent.transform);

        var names = DumpRoots().Select(r => r.GetProperty("name").GetString()).ToList();

        Assert.DoesNotContain("HiddenAlone", names);
        // HiddenParent is kept because its child's transform is not hidden.
        Assert.Contains("HiddenParent", names);
    }

    [Fact]
    public void SecondStartAddsNoSecondTool()
    {
        DebugTool.DebugToolStart();

        Assert.Same(DebugTool.Instance, Object.FindObjectsOfType<DebugTool>().Single());
    }

    [Fact]
    public void TraversalVisitsParentBeforeChildren()
    {
        var a = new GameObject("A").transform;
        var b = new GameObject("B").transform;
        var c = new GameObject("C").transform;
        var d = new GameObject("D").transform;
        b.SetParent(a);
        c.SetParent(b);
        d.SetParent(a);
        var visited = new List<string>();

        DebugTool.Instance.Traversal(a, t => visited.Add(t.gameObject.name));

        // Depth-first preorder: A, then B and its child C, then D.
        Assert.Equal(new[] { "A", "B", "C", "D" }, visited);
    }
}
