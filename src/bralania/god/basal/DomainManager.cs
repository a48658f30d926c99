/*
 * Stores arbitrary objects by key; the first registration for a key wins, and later ones return
 * false.
 */
using UnityEngine;
using System.Collections.Generic;

namespace bralania.god.basal{
	public class DomainManager : bralania.core.AbstractElement{
		private Dictionary<object, object> domainMap = new Dictionary<object, object>();
		
		public DomainManager(){}
		
		public bool RegisterDomain(object key, object domain){
			if (!domainMap.ContainsKey(key)) {
				domainMap.Add(key, domain);
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// An unknown key gives default(T); a stored object of another type makes the cast throw.
		/// </summary>
		public T GetDomain<T> (object key){
			if (domainMap.ContainsKey(key)) {
				object o = domainMap[key];
				return (T)o;
			}
			return default(T);
		}
		
	}
}
