/*
 * Stand-in for the Unity engine: the Android bridge, the device's side of ADManager. Each Java call
 * is logged; the activity's getGGtype answers the ad strategy from the environment variable GGTYPE
 * (1 when it is unset). The Java side's answers reach the game as the host's SendMessage calls.
 */
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Debug.Log("[Java] " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject(className + "." + fieldName);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            CallStatic(methodName, args);
            if (methodName == "getGGtype")
            {
                return (T)(object)int.Parse(Environment.GetEnvironmentVariable("GGTYPE") ?? "1");
            }
            return default(T);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
