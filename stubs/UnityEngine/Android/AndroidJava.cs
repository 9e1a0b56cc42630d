// Stand-in for the Unity engine's UnityEngine.AndroidJavaObject and AndroidJavaClass (no Unity here): there is no Android VM, so calls into Java do nothing and nothing calls back.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        private readonly string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
        }

        // Nothing runs: the call is dropped.
        public void Call(string methodName, params object[] args) { }

        // Nothing runs: a blank object where one is asked for, otherwise the type's default.
        public T Call<T>(string methodName, params object[] args) { return Blank<T>(); }
        public T GetStatic<T>(string fieldName) { return Blank<T>(); }

        public void Dispose() { }

        public override string ToString() { return "AndroidJavaObject(" + className + ")"; }

        private static T Blank<T>()
        {
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject("java.lang.Object");
            return default(T);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
