/*
 * Game elements live in one dictionary under arbitrary object keys, and every method reads or
 * edits that map. The generic GetElement and RemoveElement cast what the map holds. Update and
 * Dispose walk snapshots of the map rather than the live collections.
 */
using System.Collections.Generic;
using bralania.core;

namespace bralania.god.basal
{
    /// <summary>
    /// 游戏上下文(God.Init创建).
    /// 按key保存游戏元素: 加入时调用元素的OnAdded,移除时调用OnRemoved.
    /// Update依次更新每个元素;Dispose移除并销毁全部元素.
    /// </summary>
    public class AppContextImpl : AppContext
    {
        /// <summary>
        /// Keys are matched by the key objects' own Equals and GetHashCode; a null key makes these
        /// Dictionary calls throw ArgumentNullException.
        /// </summary>
        private Dictionary<object, Element> elementMap = new Dictionary<object, Element>();

        public T GetElement<T>(object key) where T : Element
        {
            Element element;
            // A missing key gives default(T), which is null, but an element stored under the key
            // with another type makes the cast throw InvalidCastException.
            if (elementMap.TryGetValue(key, out element))
                return (T)element;
            return default(T);
        }

        /// <summary>
        /// key已存在时不加入,返回false.
        /// </summary>
        public bool AddElement(object key, Element element)
        {
            if (elementMap.ContainsKey(key))
                return false;
            // The element is stored before OnAdded runs, so OnAdded can already reach it through
            // GetElement.
            elementMap.Add(key, element);
            element.OnAdded(this);
            return true;
        }

        /// <summary>
        /// 返回被移除的元素,key不存在时返回null.
        /// </summary>
        public Element RemoveElement(object key)
        {
            Element element;
            if (!elementMap.TryGetValue(key, out element))
                return null;
            // The key is dropped before OnRemoved runs, so a RemoveElement of the same key from
            // inside OnRemoved returns null instead of calling OnRemoved twice.
            elementMap.Remove(key);
            element.OnRemoved();
            return element;
        }

        public T RemoveElement<T>(object key) where T : Element
        {
            return (T)RemoveElement(key);
        }

        /// <summary>
        /// 元素在Update中可能加入或移除元素,所以遍历的是副本.
        /// </summary>
        public void Update()
        {
            foreach (var element in new List<Element>(elementMap.Values))
            {
                element.Update();
            }
        }

        public void Dispose()
        {
            // Keys are copied because each RemoveElement edits the map; every element gets
            // OnRemoved and then its own Dispose.
            foreach (var key in new List<object>(elementMap.Keys))
            {
                RemoveElement(key).Dispose();
            }
        }
    }
}
