/*
 * Turns a flat list of entry values into the entry list and a "last used" list kept in PlayerPrefs
 * under LAST_ENTRIES_KEY. ForValues parses the entries and then resolves the stored IDs against
 * them. AddLastEntry moves an ID to the front of the stored list and writes it back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using bralania.god.common;

namespace bralania.god.main {

	public class GameZone {
		
		private GameZone() {}
		
		public const string LAST_ENTRIES_KEY = "LAST_ENTRIES_KEY_2";
		
		public static GameZone ForValues(List<string> values) {
			
			GameZone ret = new GameZone();
			List<GameEntry> entries = new List<GameEntry>();
			IDictionary<int, GameEntry> dict = new Dictionary<int, GameEntry>();
			// Steps by four because each entry spans four values. For example, 8 values give 2
			// entries. A count that is not a multiple of four makes the last parse index past the
			// end.
			for(int i = 0; i < values.Count; i += 4) {
				
				var entry = GameEntry.ForValues(values, i);
				entries.Add(entry);
				
				// If an ID repeats, the later entry replaces the earlier one in the lookup.
				dict[entry.ID] = entry;  //All
			}
			// Reversed, so the last entry in the server list comes first.
			entries.Reverse();  //倒序
			ret.Entries = entries.AsReadOnly();
			
			//上次服务器
			ret.LastEntries = new List<GameEntry>();
			if(PlayerPrefs.HasKey(LAST_ENTRIES_KEY)) {
				var json = PlayerPrefs.GetString(LAST_ENTRIES_KEY);
				LastEntryIDList idList = JsonUtil.ToObject<LastEntryIDList>(json);
				
				// Stored IDs no longer in the current list are skipped. Order follows the stored
				// list, most recent first.
				foreach(int id in idList.IDList) {
					if(dict.ContainsKey(id)) {
						ret.LastEntries.Add(dict[id]);
					}
				}
			}
			
			return ret;
		}
		
		public static void AddLastEntry(int id) {
			LastEntryIDList idList;
			
			if(PlayerPrefs.HasKey(LAST_ENTRIES_KEY)) {
				var json = PlayerPrefs.GetString(LAST_ENTRIES_KEY);
				idList = JsonUtil.ToObject<LastEntryIDList>(json);
			}else {
				idList = new LastEntryIDList();
			}
			
			idList.AddID(id);
			var json2 = JsonUtil.ToJson(idList);
			PlayerPrefs.SetString(LAST_ENTRIES_KEY, json2);
		}
		
		public IList<GameEntry> Entries { get; private set; }
		public IList<GameEntry> LastEntries { get; private set; }
		
		private class LastEntryIDList {
			
			public LastEntryIDList() {
				IDList = new List<int>();
			}
			
			public List<int> IDList { get; set; }
			
			/// <summary>
			/// Puts id first and keeps the other IDs in order without duplicates. For example,
			/// [3,5,7] with AddID(5) becomes [5,3,7].
			/// </summary>
			public void AddID(int id) {  //慢慢来吧，这样写菜鸟点，核心: 去重.
				var newList = new List<int>();
				newList.Add(id);
				
				var hs = new HashSet<int>();
				hs.Add(id);
				foreach(var item in IDList) {
					if(hs.Add(item)) {
						newList.Add(item);
					}
				}
				
				IDList = newList;
			}
		}
	}
}
