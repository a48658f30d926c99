/*
 * Typed body of the SDK auth reply, as WebResult<PFTokenDTO>. PFToken.ForDTO copies its seven
 * fields into an immutable PFToken.
 */
namespace bralania.god.main {
	public class PFTokenDTO {
		
		public PFTokenDTO() {}
		
		public long tokenID { get; set; }
		public string account { get; set; }
		public string pf { get; set; }
		public long timeout { get; set; }
		public string checkKey { get; set; }
		public string token { get; set; }
		public string payPath { get; set; }
		
	}
}
