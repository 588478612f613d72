// Stand-in for Unity's UnityEngine.Object: no engine runs here, so the loaded scene is the list of
// GameObjects that this process has made.
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public HideFlags hideFlags;

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.loaded.SelectMany(obj => obj.GetComponents<T>()).ToArray();
        }

        public static void DontDestroyOnLoad(Object target)
        {
            // Only one scene is ever loaded here, so every object outlives the load already.
        }
    }
}
