/*
 * A server entry with ID, name, state and online type. The private constructor means entries are
 * built only through the static factories. The list overload reads four consecutive strings
 * starting at startIndex, so a flat list stores one entry per four values.
 */
using System;
using System.Collections.Generic;

namespace bralania.god.main {

	public class GameEntry {
		
		private GameEntry() {}
		
		/// <summary>
		/// For ["7"," A ","1","0"] at index 0 this gives ID 7 and Name "A". Non-numeric text makes
		/// Convert.ToInt32 throw.
		/// </summary>
		public static GameEntry ForValues(IList<string> values, int startIndex) {
			int id = Convert.ToInt32(values[startIndex + 0]);
			string name = Convert.ToString(values[startIndex + 1]).Trim();
			EntryState state = (EntryState) Convert.ToInt32(values[startIndex + 2]);
			OnlineType online = (OnlineType) Convert.ToInt32(values[startIndex + 3]);
			return ForValues(id, name, state, online);
		}
		
		public static GameEntry ForValues(int id, string name, EntryState state, OnlineType online) {
			return new GameEntry() { ID = id, Name = name, State = state, Online = online };
		}
		
		public int ID { get; private set; }
		public string Name { get; private set; }
		public EntryState State { get; private set; }
		public OnlineType Online { get; private set; }
	}
}
