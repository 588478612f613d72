// Stand-in for Unity's UnityEngine.MonoBehaviour: the engine calls its messages (Awake, Update) by name.
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal void SendMessage(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }
    }
}
