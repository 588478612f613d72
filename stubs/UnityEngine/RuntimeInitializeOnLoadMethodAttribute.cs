// Stand-in for Unity's UnityEngine.RuntimeInitializeOnLoadMethodAttribute: Player.Load runs the
// methods that carry it.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Method)]
    public class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
    }
}
