// Stand-in for Unity's UnityEngine.Input: no screen is touched here, so the host sets the touches.
namespace UnityEngine
{
    public static class Input
    {
        public static Touch[] touches = new Touch[0];

        public static int touchCount
        {
            get { return touches.Length; }
        }
    }
}
