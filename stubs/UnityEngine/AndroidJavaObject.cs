// Stands in for Unity's Android bridge (AndroidJavaObject, AndroidJavaClass). There is no Java VM on
// the desktop: a call reaches nothing, is logged, and a typed call gives the type's default.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        private readonly string className;

        internal AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Debug.Log("AndroidJavaObject: no Java VM, " + className + "." + methodName + " not called");
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Debug.Log("AndroidJavaObject: no Java VM, " + className + "." + methodName + " not called");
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
