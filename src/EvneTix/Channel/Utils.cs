/*
 * Passes a message to Unity's Debug.Log unchanged.
 */
using UnityEngine;

namespace EvneTix.Channel
{
    public static class Utils
    {
        public static void Log(string msg)
        {
            Debug.Log(msg);
        }
    }
}
