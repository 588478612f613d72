// Stand-in for Unity's player: what the engine runs at load and at each frame. Unity has no such
// class; a host calls it where the engine would.
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        public static void Load(Assembly project)
        {
            foreach (var type in project.GetTypes())
            {
                foreach (var method in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (method.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute)))
                        method.Invoke(null, null);
                }
            }
        }

        public static void Frame()
        {
            foreach (var behaviour in Object.FindObjectsOfType<MonoBehaviour>())
                behaviour.SendMessage("Update");
        }
    }
}
