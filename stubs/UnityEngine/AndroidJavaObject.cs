// Stand-in for Unity's UnityEngine.AndroidJavaObject, its JNI bridge. No JVM runs here, so a Java
// class is the C# class in stubs/ whose full name is the Java class name, and a call runs its public
// method of that name, the overload chosen by the arguments.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        private readonly object javaObject;

        public AndroidJavaObject(string className, params object[] args)
        {
            var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null);
            javaObject = Activator.CreateInstance(type, ToJava(args));
        }

        private AndroidJavaObject(object javaObject)
        {
            this.javaObject = javaObject;
        }

        public void Call(string methodName, params object[] args)
        {
            Run(javaObject, methodName, args);
        }

        /// <summary>
        /// A returned object, or array of objects, comes back wrapped where T asks for that.
        /// </summary>
        public T Call<T>(string methodName, params object[] args)
        {
            var result = Run(javaObject, methodName, args);
            if (result != null && typeof(T) == typeof(AndroidJavaObject))
                result = new AndroidJavaObject(result);
            else if (result != null && typeof(T) == typeof(AndroidJavaObject[]))
                result = ((Array)result).Cast<object>().Select(o => new AndroidJavaObject(o)).ToArray();
            return (T)result;
        }

        internal static object Run(object target, string methodName, object[] args)
        {
            return target.GetType().InvokeMember(methodName, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance,
                null, target, ToJava(args));
        }

        private static object[] ToJava(object[] args)
        {
            return args.Select(a => a is AndroidJavaObject o ? o.javaObject : a).ToArray();
        }
    }
}
