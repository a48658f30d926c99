// Stands in for Unity's message dispatch: a MonoBehaviour's messages are found by name (any
// visibility, in its class or a base class) and called; an exception is logged and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        private static readonly Dictionary<Type, Dictionary<string, MethodInfo>> cache = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        // withValue: 消息可带一个参数 (SendMessage/StartCoroutine); 否则只找无参方法 (Awake/Update 等)
        internal static MethodInfo Find(Type type, string name, bool withValue)
        {
            Dictionary<string, MethodInfo> methods;
            if (!cache.TryGetValue(type, out methods))
            {
                methods = new Dictionary<string, MethodInfo>();
                cache[type] = methods;
            }
            string key = withValue ? name + "/1" : name;
            MethodInfo found;
            if (methods.TryGetValue(key, out found))
            {
                return found;
            }
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length <= (withValue ? 1 : 0) && !m.IsGenericMethodDefinition)
                    {
                        if (found == null || m.GetParameters().Length < found.GetParameters().Length)
                        {
                            found = m;
                        }
                    }
                }
            }
            methods[key] = found;
            return found;
        }

        internal static bool Has(MonoBehaviour mb, string name)
        {
            return Find(mb.GetType(), name, true) != null;
        }

        // 调用一个方法; 返回值为 IEnumerator 时 (如 IEnumerator Start), returnRoutine 为真则交还调用者, 否则作为协程运行
        internal static object Call(MonoBehaviour mb, string name, object value, bool returnRoutine)
        {
            return Invoke(mb, Find(mb.GetType(), name, true), value, returnRoutine);
        }

        // 引擎消息 (Awake, Start, Update...): 只调用无参方法
        internal static void Call(MonoBehaviour mb, string name)
        {
            Invoke(mb, Find(mb.GetType(), name, false), null, false);
        }

        private static object Invoke(MonoBehaviour mb, MethodInfo m, object value, bool returnRoutine)
        {
            if (m == null)
            {
                return null;
            }
            object[] args;
            if (m.GetParameters().Length == 0)
            {
                args = new object[0];
            }
            else
            {
                Type pt = m.GetParameters()[0].ParameterType;
                // A null value for a value-type parameter becomes that type's default here; Unity
                // instead reports that the function needs a parameter.
                args = new object[] { value == null && pt.IsValueType ? Activator.CreateInstance(pt) : value };
            }
            object result;
            try
            {
                result = m.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
            catch (ArgumentException e)
            {
                Debug.LogException(e);
                return null;
            }
            IEnumerator routine = result as IEnumerator;
            if (routine != null && !returnRoutine)
            {
                Coroutines.Start(mb, routine, null);
            }
            return result;
        }

        internal static bool Send(GameObject go, string name, object value)
        {
            if (!go.activeInHierarchy)
            {
                return false;
            }
            bool received = false;
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.destroyed && Has(mb, name))
                {
                    received = true;
                    Call(mb, name, value, false);
                }
            }
            return received;
        }
    }
}
