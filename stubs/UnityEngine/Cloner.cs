// Stands in for Unity's Object.Instantiate: a deep copy of a GameObject tree with its components and
// their serialized fields (public or [SerializeField], of a type Unity serializes; the stand-in
// libraries' own private state too, which Unity keeps natively). A reference to an object inside the
// original tree points at its copy in the clone; other references are kept. The clone enters the
// scene and gets Awake/OnEnable.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Clone(Object original, Transform parent)
        {
            if (Object.IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject sourceRoot = original as GameObject;
            if (sourceRoot == null && original is Component)
            {
                sourceRoot = ((Component)original).gameObject;
            }
            if (sourceRoot == null)
            {
                return CloneAsset(original);
            }

            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject root = CopyTree(sourceRoot, map);
            root.name = sourceRoot.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component)
                {
                    CopyFields(pair.Key, pair.Value, map);
                }
            }
            if (parent != null)
            {
                root.transform.SetParent(parent, false);
            }
            Scene.Adopt(root);
            Object result;
            map.TryGetValue(original, out result);
            return result;
        }

        private static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name, true);
            map[source] = copy;
            copy.layer = source.layer;
            if (!source.activeSelf)
            {
                copy.SetActive(false);
            }
            Transform st = source.transform;
            Transform ct = copy.transform;
            ct.localPosition = st.localPosition;
            ct.localRotation = st.localRotation;
            ct.localScale = st.localScale;
            map[st] = ct;
            foreach (Component c in source.components)
            {
                if (c is Transform)
                {
                    continue;
                }
                Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                cc.AttachTo(copy);
                copy.components.Add(cc);
                if (c is Behaviour)
                {
                    ((Behaviour)cc).SetEnabledQuietly(((Behaviour)c).enabled);
                }
                map[c] = cc;
            }
            foreach (Transform child in st.children)
            {
                GameObject childCopy = CopyTree(child.gameObject, map);
                childCopy.transform.SetParent(ct, false);
            }
            return copy;
        }

        private static Object CloneAsset(Object original)
        {
            Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
            CopyFields(original, copy, new Dictionary<Object, Object>());
            copy.name = original.name + "(Clone)";
            return copy;
        }

        private static bool IsEngineBase(Type t)
        {
            return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour)
                || t == typeof(MonoBehaviour) || t == typeof(Transform) || t == typeof(object);
        }

        private static bool IsStandIn(Type t)
        {
            string assembly = t.Assembly.GetName().Name;
            return assembly == "UnityEngine" || assembly == "NGUI";
        }

        internal static void CopyFields(object source, object target, Dictionary<Object, Object> map)
        {
            for (Type t = source.GetType(); t != null && !IsEngineBase(t); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!IsSerialized(f))
                    {
                        continue;
                    }
                    f.SetValue(target, CopyValue(f.GetValue(source), f.FieldType, map));
                }
            }
        }

        private static bool IsSerialized(FieldInfo f)
        {
            if (f.IsInitOnly || f.IsLiteral || f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType))
            {
                return false;
            }
            bool marked = f.IsPublic || f.IsDefined(typeof(SerializeField), true) || IsStandIn(f.DeclaringType);
            return marked && IsSerializableType(f.FieldType);
        }

        private static bool IsSerializableType(Type t)
        {
            // Any struct passes here, even one not marked [Serializable] or one from System,
            // unlike Unity, which serializes only its built-in structs and those marked
            // [Serializable].
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType)
            {
                return true;
            }
            if (typeof(Object).IsAssignableFrom(t))
            {
                return true;
            }
            if (t.IsArray)
            {
                return t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType());
            }
            // Lists of lists, and arrays of lists or arrays, pass here too, unlike Unity, which
            // does not serialize nested collections.
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                return IsSerializableType(t.GetGenericArguments()[0]);
            }
            return t.IsClass && !t.IsAbstract && t.IsSerializable && (t.Namespace ?? "") != "System"
                && !(t.Namespace ?? "").StartsWith("System.", StringComparison.Ordinal) && t.GetConstructor(Type.EmptyTypes) != null;
        }

        private static object CopyValue(object value, Type type, Dictionary<Object, Object> map)
        {
            if (value == null)
            {
                return null;
            }
            Object uo = value as Object;
            if (uo != null)
            {
                Object mapped;
                return map.TryGetValue(uo, out mapped) ? mapped : value;
            }
            if (value is string || value.GetType().IsValueType)
            {
                return value;
            }
            Array array = value as Array;
            if (array != null)
            {
                Type element = value.GetType().GetElementType();
                Array copy = Array.CreateInstance(element, array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(CopyValue(array.GetValue(i), element, map), i);
                }
                return copy;
            }
            if (value is IList && value.GetType().IsGenericType)
            {
                Type element = value.GetType().GetGenericArguments()[0];
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in (IList)value)
                {
                    copy.Add(CopyValue(item, element, map));
                }
                return copy;
            }
            object plain = Activator.CreateInstance(value.GetType(), true);
            foreach (FieldInfo f in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (IsSerialized(f))
                {
                    f.SetValue(plain, CopyValue(f.GetValue(value), f.FieldType, map));
                }
            }
            return plain;
        }
    }
}
