/*
 * Mutable holder for a zone ID and its flat entry value list.
 */
using System.Collections.Generic;

namespace bralania.god.main {
	public class GameZoneDTO {
		
		public GameZoneDTO() {}
		
		public int zoneID { get; set; }
		public List<string> entries { get; set; }
		
	}
}
