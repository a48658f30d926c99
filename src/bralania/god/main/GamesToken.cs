/*
 * Connection data from games auth: IP, port, ticket and open key. These are set once through the
 * factories and cannot change afterwards. EntryName and EntryID stay writable because the factory
 * cannot fill them; EntryName starts empty and EntryID at 0 until the caller sets both. ToString
 * leaves both out.
 */
namespace bralania.god.main {
	public class GamesToken {

		private GamesToken() {}

		public static GamesToken ForDTO(GamesTokenDTO dto) {
			return ForValue(dto.ip, dto.port, dto.ticket, dto.openKey);
		}
		
		public static GamesToken ForValue(string ip, int port, string ticket, string openKey) {
			return new GamesToken() { IP = ip, Port = port, Ticket = ticket, OpenKey = openKey, EntryName = string.Empty };
		}
		
		public string IP { get; private set; }
		public int Port { get; private set; }
		public string Ticket { get; private set; }
		public string OpenKey { get; private set; }
		public string EntryName { get; set; }
		public int EntryID { get; set; }
		
		public override string ToString() {
			string ret = "GamesToken{" +
						"IP=" + IP +
						", Port=" + Port +
						", Ticket=" + Ticket +
						", OpenKey=" + OpenKey + 
						"}";
						
			return ret;
		}
	}
}
