/*
 * Counts how many live objects use each prefab key. AddRef raises a key's count and records the
 * key under an object's instance ID; OnDestroy looks that key up, lowers the count and calls
 * God.AS.OnPrefabDestroy.
 */
using UnityEngine;
using System.Collections.Generic;
using bralania.god.common;

class PrefabToken : MonoBehaviour {
	static Dictionary<string, int> key_refCount_map = new Dictionary<string, int>();
	static Dictionary<int, string> objID_key_map = new Dictionary<int, string>();
 
	public static bool HasRef(string key) {
		int refCount;
		if (key_refCount_map.TryGetValue(key, out refCount)) {
			return refCount > 0;
		}
		return false;
	}

	public static void AddRef(string key, int objID) {
		int refCount;
		if (!key_refCount_map.TryGetValue(key, out refCount)) {
			refCount = 0;
		}
		key_refCount_map[key] = refCount + 1;
		objID_key_map[objID] = key;
	}

	static void RemoveRef(string key) {
		if (key_refCount_map.ContainsKey(key)) {
			int refCount = key_refCount_map[key];
			refCount--;
			key_refCount_map[key] = refCount;
		}
		if (God.AS != null) {
			God.AS.OnPrefabDestroy(key);
		}
	}

	/// <summary>
	/// The objID given to AddRef must be this GameObject's instance ID, or the lookup here finds
	/// nothing.
	/// </summary>
	void OnDestroy () {
		string key = objID_key_map.RemoveEx(gameObject.GetInstanceID());
		RemoveRef(key);
	}
}
