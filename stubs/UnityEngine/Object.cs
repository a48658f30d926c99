// Stands in for Unity's UnityEngine.Object: name, identity, Instantiate/Destroy and Unity's "fake null"
// (a destroyed object compares equal to null and converts to false).
using System;

namespace UnityEngine
{
    public class Object
    {
        private static int nextInstanceID = 1;

        private readonly int instanceID;
        private string objectName;
        internal bool destroyed;

        public Object()
        {
            // Every object, asset or scene, gets the next ID counting up from 1; Unity also hands
            // out negative IDs.
            instanceID = nextInstanceID++;
        }

        public virtual string name
        {
            // Still returns the name after the object is destroyed; Unity throws when a destroyed
            // object's name is read.
            get { return objectName; }
            set { objectName = value; }
        }

        public int GetInstanceID()
        {
            return instanceID;
        }

        public static implicit operator bool(Object obj)
        {
            return !IsNull(obj);
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a);
            bool bNull = IsNull(b);
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            if (other != null && !(other is Object))
            {
                return false;
            }
            return this == (Object)other;
        }

        public override int GetHashCode()
        {
            return instanceID;
        }

        public override string ToString()
        {
            return (objectName ?? "") + " (" + GetType().FullName + ")";
        }

        internal static bool IsNull(Object obj)
        {
            return ReferenceEquals(obj, null) || obj.destroyed;
        }

        public static Object Instantiate(Object original)
        {
            return Cloner.Clone(original, null);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Cloner.Clone(original, null);
        }

        public static void Destroy(Object obj)
        {
            Scene.DestroyLater(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            Scene.DestroyLater(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            Scene.DestroyNow(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Scene.KeepOnLoad(target);
        }
    }
}
