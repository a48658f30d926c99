/*
 * Typed body of the games auth reply, turned into a GamesToken by GamesToken.ForDTO.
 */
namespace bralania.god.main {
	public class GamesTokenDTO {

		public GamesTokenDTO() {}

		public string ip { get; set; }
		public int port { get; set; }
		public string ticket { get; set; }
		public string openKey { get; set; }
		
	}
}
