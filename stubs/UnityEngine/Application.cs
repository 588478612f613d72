// Stand-in for Unity's UnityEngine.Application: the data folder is this machine's temp folder, which a
// host may point elsewhere.
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath = Path.GetTempPath();
    }
}
