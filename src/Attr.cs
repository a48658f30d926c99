using System.Collections.Generic;

/// <summary>
/// A small key/value bag for passing several values as one parameter (e.g. through a load
/// callback). Get casts the stored value to T, so read it as the type it was set with.
/// </summary>
public class Attr {
    private Dictionary<string, object> attrMap = new Dictionary<string, object>();

    public void Set(string key, object value) {
        attrMap[key] = value;
    }

    public T Get<T>(string key, T defValue) {
        object obj;
        if (attrMap.TryGetValue(key, out obj)) {
            return (T)obj;
        }
        return defValue;
    }
}
