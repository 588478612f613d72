// Stand-in for Unity's UnityEngine.AndroidJavaProxy: a C# object that Java calls back by method name.
// No JVM runs here, so the Java interface is not looked up, and Invoke is the Java side's call.
namespace UnityEngine
{
    public class AndroidJavaProxy
    {
        public AndroidJavaProxy(string javaInterface)
        {
        }

        public void Invoke(string methodName, params object[] args)
        {
            AndroidJavaObject.Run(this, methodName, args);
        }
    }
}
