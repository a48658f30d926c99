/*
 * Mutable holder for one entry's id, name, state and online code.
 */
namespace bralania.god.main {
	public class GameEntryDTO {
		
		public GameEntryDTO() {}
		
		public int id { get; set; }
		public string name { get; set; }
		public int state { get; set; }
		public int online { get; set; }
		
	}
}
