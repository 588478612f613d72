/*
 * Dumps the loaded scene hierarchy as JSON text each time a touch ends. A method run at startup
 * creates a root object carrying this component unless one of that name already exists, and Awake
 * stores it in Instance and keeps it across scene loads. DebugAllHierarchy gathers the distinct
 * roots of the found transforms. WriteGameObject then writes each root recursively with its
 * component types, any UI Text content and its children, and the text overwrites scenelog.txt in
 * the persistent data path.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;


public partial class DebugTool : MonoBehaviour
{
    public static DebugTool Instance;

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(this.gameObject);
    }

    void Update()
    {
        // Only the first touch is checked, and each release rewrites the whole file.
        if (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Ended)
            DebugAllHierarchy();
    }

    void DebugAllHierarchy()
    {
        var Transforms = FindObjectsOfType<Transform>();

        // Many transforms share one root, so the set keeps each root once.
        var SceneRoot = new HashSet<GameObject>();

        for (int i = 0; i < Transforms.Length; i++)
        {
            var obj = Transforms[i];

            var root = obj.root;

            if (obj.hideFlags == HideFlags.None)
            {
                if (!SceneRoot.Contains(root.gameObject))
                    SceneRoot.Add(root.gameObject);
            }

        }

        var sb = new StringBuilder();

        sb.AppendLine("[");

        var roots = SceneRoot.ToArray();

        for (int i = 0; i < roots.Length; i++)
        {
            WriteGameObject(roots[i], sb);
            // Commas go only between roots, so two roots give [ {...}, {...} ].
            if (i != roots.Length - 1)
                sb.AppendLine(",");
        }

        sb.AppendLine("]");
        File.WriteAllText(Application.persistentDataPath + "/scenelog.txt", sb.ToString());
        Debug.LogError("WriteSuccess!");
    }

    /// <summary>
    /// Calls callback on parent first, then on each descendant, depth first.
    /// </summary>
    public void Traversal(Transform parent, System.Action<Transform> callback)
    {
        callback(parent);
        foreach (Transform item in parent) Traversal(item, callback);
    }

    [RuntimeInitializeOnLoadMethod]
    public static void DebugToolStart()
    {
        // A leading slash matches only a root object with that name, so a second tool object is
        // not created while one exists at the root.
        if (GameObject.Find("/BuildTest") == null)
            new GameObject("BuildTest").AddComponent<DebugTool>();
    }

    public void WriteGameObject(GameObject obj, StringBuilder sb)
    {
        sb.AppendLine("{");
        // Names and Text contents go through Escape, so quotes, backslashes and line breaks keep the JSON valid.
        sb.AppendLine("\"name\":\"" + Escape(obj.name) + "\",");
        sb.AppendLine("\"components\":[");
        var cps = obj.GetComponents<Component>();
        for (int i = 0; i < cps.Length; i++)
        {
            // Null entries, which GetComponents gives for missing scripts, are skipped without
            // output.
            if (i != 0 && cps[i] != null)
                sb.AppendLine(",");
            if (cps[i] == null)
                continue;

            sb.AppendLine("{");
            sb.AppendLine("\"type\":\"" + cps[i].GetType().Name + "\"");

            if (cps[i] is UnityEngine.UI.Text)
            {
                sb.Append(",");
                sb.AppendLine("\"text\":\"" + Escape((cps[i] as UnityEngine.UI.Text).text) + "\"");
            }

            sb.AppendLine("}");

        }
        sb.AppendLine("],");
        sb.AppendLine("\"children\":[");
        for (int i = 0; i < obj.transform.childCount; i++)
        {
            var child = obj.transform.GetChild(i);
            WriteGameObject(child.gameObject, sb);
            if (i != obj.transform.childCount - 1)
                sb.Append(",");
        }

        sb.AppendLine("]");

        sb.AppendLine("}");
    }

    static string Escape(string value)
    {
        // Quotes, backslashes and control characters become JSON \u escapes.
        return Regex.Replace(value, @"[""\\\x00-\x1f]", m => "\\u" + ((int)m.Value[0]).ToString("x4"));
    }
}
