// Stands in for Unity's scene bookkeeping: the live GameObjects and MonoBehaviours, the message order
// on activation (Awake once when first active, then OnEnable; OnDisable when switched off), Destroy
// (at the end of the frame or after a delay: OnDisable, then OnDestroy), GameObject.Find and the
// level load that clears the scene but the objects kept by DontDestroyOnLoad.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class Scene
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<GameObject> kept = new List<GameObject>();
        private static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
        private static string pendingLevel;

        internal static void Register(GameObject go)
        {
            objects.Add(go);
        }

        internal static void ComponentAdded(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || c.gameObject.isAsset)
            {
                return;
            }
            behaviours.Add(mb);
            Refresh(mb);
        }

        // 让一棵刚建好的 (克隆或预制体) 树进入场景, 再按层级顺序发 Awake/OnEnable
        internal static void Adopt(GameObject root)
        {
            List<GameObject> tree = new List<GameObject>();
            Collect(root, tree);
            foreach (GameObject go in tree)
            {
                if (!go.isAsset)
                {
                    continue;
                }
                go.isAsset = false;
                objects.Add(go);
                foreach (Component c in go.components)
                {
                    if (c is MonoBehaviour)
                    {
                        behaviours.Add((MonoBehaviour)c);
                    }
                }
            }
            HierarchyActiveChanged(root);
        }

        internal static void Collect(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform child in go.transform.children)
            {
                Collect(child.gameObject, list);
            }
        }

        internal static void Refresh(MonoBehaviour mb)
        {
            GameObject go = mb.gameObject;
            if (mb.destroyed || go.isAsset)
            {
                return;
            }
            if (!mb.awoken && go.activeInHierarchy)
            {
                mb.awoken = true;
                Messages.Call(mb, "Awake");
                if (mb.destroyed)
                {
                    return;
                }
            }
            bool shouldLive = mb.enabled && go.activeInHierarchy;
            if (shouldLive && !mb.live)
            {
                mb.live = true;
                Messages.Call(mb, "OnEnable");
            }
            else if (!shouldLive && mb.live)
            {
                mb.live = false;
                Messages.Call(mb, "OnDisable");
            }
        }

        internal static void HierarchyActiveChanged(GameObject root)
        {
            if (root.isAsset)
            {
                return;
            }
            List<GameObject> tree = new List<GameObject>();
            Collect(root, tree);
            foreach (GameObject go in tree)
            {
                bool active = go.activeInHierarchy;
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null)
                    {
                        continue;
                    }
                    Refresh(mb);
                    if (!active)
                    {
                        Coroutines.StopAll(mb);
                    }
                }
            }
        }

        internal static void ParentChanged(GameObject go)
        {
            Transform parent = go.transform.parent;
            if (go.isAsset && parent != null && !parent.gameObject.isAsset)
            {
                Adopt(go);
            }
        }

        internal static GameObject Find(string name)
        {
            if (name.IndexOf('/') >= 0)
            {
                string path = name.TrimStart('/');
                int cut = path.IndexOf('/');
                string first = cut < 0 ? path : path.Substring(0, cut);
                foreach (GameObject go in objects)
                {
                    if (go.transform.parent != null || go.name != first)
                    {
                        continue;
                    }
                    Transform t = cut < 0 ? go.transform : go.transform.Find(path.Substring(cut + 1));
                    if (t != null && t.gameObject.activeInHierarchy)
                    {
                        return t.gameObject;
                    }
                }
                return null;
            }
            foreach (GameObject go in objects)
            {
                if (go.name == name && !go.destroyed && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return null;
        }

        internal static void KeepOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component)
            {
                go = ((Component)target).gameObject;
            }
            // A child is kept through its root here; Unity ignores DontDestroyOnLoad on a non-root
            // object and logs a warning.
            if (go != null && !kept.Contains(go.transform.root.gameObject))
            {
                kept.Add(go.transform.root.gameObject);
            }
        }

        internal static void DestroyLater(Object obj, float delay)
        {
            if (Object.IsNull(obj))
            {
                return;
            }
            pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        internal static void ProcessDestroys()
        {
            foreach (KeyValuePair<Object, float> entry in pendingDestroy.ToArray())
            {
                if (Time.time >= entry.Value)
                {
                    pendingDestroy.Remove(entry);
                    DestroyNow(entry.Key);
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (Object.IsNull(obj))
            {
                return;
            }
            GameObject go = obj as GameObject;
            if (go != null)
            {
                DestroyTree(go);
                return;
            }
            Component c = obj as Component;
            if (c is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            if (c != null)
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null)
                {
                    Unload(mb, true);
                    Unload(mb, false);
                }
                c.gameObject.components.Remove(c);
            }
            obj.destroyed = true;
        }

        private static void DestroyTree(GameObject root)
        {
            List<GameObject> tree = new List<GameObject>();
            Collect(root, tree);
            foreach (GameObject go in tree)
            {
                foreach (Component c in go.components.ToArray())
                {
                    if (c is MonoBehaviour)
                    {
                        Unload((MonoBehaviour)c, true);
                    }
                }
            }
            foreach (GameObject go in tree)
            {
                foreach (Component c in go.components.ToArray())
                {
                    if (c is MonoBehaviour)
                    {
                        Unload((MonoBehaviour)c, false);
                    }
                    c.destroyed = true;
                }
                objects.Remove(go);
                kept.Remove(go);
                go.destroyed = true;
            }
            root.transform.DetachQuietly();
        }

        // 先 OnDisable (disable=true), 再 OnDestroy
        private static void Unload(MonoBehaviour mb, bool disable)
        {
            if (disable)
            {
                Coroutines.StopAll(mb);
                if (mb.live)
                {
                    mb.live = false;
                    Messages.Call(mb, "OnDisable");
                }
                return;
            }
            if (mb.destroyed)
            {
                return;
            }
            behaviours.Remove(mb);
            Coroutines.StopAll(mb);
            if (mb.awoken)
            {
                Messages.Call(mb, "OnDestroy");
            }
            mb.destroyed = true;
        }

        internal static void RequestLevel(string name)
        {
            pendingLevel = name;
        }

        internal static void ProcessLevelLoad()
        {
            if (pendingLevel == null)
            {
                return;
            }
            string level = pendingLevel;
            pendingLevel = null;
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.destroyed && go.transform.parent == null && !kept.Contains(go))
                {
                    DestroyTree(go);
                }
            }
            pendingDestroy.RemoveAll(e => Object.IsNull(e.Key));
            if (Application.LevelLoader != null)
            {
                Application.LevelLoader(level);
            }
        }
    }
}
