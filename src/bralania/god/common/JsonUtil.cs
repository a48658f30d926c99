/*
 * Thin wrappers over LitJson's JsonMapper that map typed objects both ways. ToMap parses text into
 * LitJson's JsonData tree and walks it recursively through ToValue, producing plain .NET objects:
 * a Dictionary for each object, a List<object> for each array and boxed scalars otherwise.
 */
using System.Collections.Generic;
using LitJson;

namespace bralania.god.common
{
    /// <summary>
    /// JSON工具类（基于LitJson）
    /// </summary>
    public static class JsonUtil
    {
        /// <summary>
        /// JSON文本转为对象，按名称填充公有字段和属性
        /// </summary>
        public static T ToObject<T>(string json)
        {
            return JsonMapper.ToObject<T>(json);
        }

        /// <summary>
        /// 对象转为JSON文本
        /// </summary>
        public static string ToJson(object obj)
        {
            return JsonMapper.ToJson(obj);
        }

        /// <summary>
        /// JSON对象转为字典：对象为字典，数组为列表，其它为对应的值
        /// </summary>
        public static IDictionary<string, object> ToMap(string json)
        {
            // The cast requires the top-level JSON to be an object; a top-level array yields a
            // List, and the cast then throws InvalidCastException.
            return (IDictionary<string, object>)ToValue(JsonMapper.ToObject(json));
        }

        private static object ToValue(JsonData data)
        {
            if (data == null)
            {
                return null;
            }
            if (data.IsObject)
            {
                Dictionary<string, object> map = new Dictionary<string, object>();
                foreach (string key in data.Keys)
                {
                    map[key] = ToValue(data[key]);
                }
                return map;
            }
            if (data.IsArray)
            {
                List<object> list = new List<object>();
                for (int i = 0; i < data.Count; i++)
                {
                    list.Add(ToValue(data[i]));
                }
                return list;
            }
            if (data.IsString)
            {
                return (string)data;
            }
            if (data.IsBoolean)
            {
                return (bool)data;
            }
            // Numbers are tested as int, then long, and anything left, such as 2.5, is read as
            // double. Example: {"a":[1,2.5]} gives a map whose "a" is a list of int 1 and double
            // 2.5.
            if (data.IsInt)
            {
                return (int)data;
            }
            if (data.IsLong)
            {
                return (long)data;
            }
            return (double)data;
        }
    }
}
