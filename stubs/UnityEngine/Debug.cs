// Stand-in for Unity's UnityEngine.Debug: the console takes the log.
namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}
