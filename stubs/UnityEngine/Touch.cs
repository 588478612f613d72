// Stand-in for Unity's UnityEngine.Touch.
namespace UnityEngine
{
    public struct Touch
    {
        public TouchPhase phase;
    }
}
