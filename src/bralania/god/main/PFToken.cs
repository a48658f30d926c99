/*
 * Immutable platform login data, copied field by field from PFTokenDTO by ForDTO or built from
 * values by ForValues. The private setters mean nothing changes after construction.
 * ChannelAuthController sends Token and PF with the entry requests and Token with games auth.
 * ToString prints all seven fields.
 */
namespace bralania.god.main {
	public class PFToken {
		
		private PFToken() {}
		
		public static PFToken ForDTO(PFTokenDTO dto) {
			return ForValues(dto.tokenID, dto.account, dto.pf, dto.timeout, dto.checkKey, dto.token, dto.payPath);
		}
		
		public static PFToken ForValues(long tokenID, string account, string pf, long timeout, string checkKey, string token, string payPath) {
			return new PFToken() { 
				TokenID = tokenID,
				Account = account,
				PF = pf,
				Timeout = timeout,
				CheckKey = checkKey,
				Token = token,
				PayPath = payPath
			};
		}
		
		public long TokenID { get; private set; }
		public string Account { get; private set; }
		public string PF { get; private set; }
		public long Timeout { get; private set; }
		public string CheckKey { get; private set; }
		public string Token { get; private set; }
		public string PayPath { get; private set; }
		
		public override string ToString() {
			string ret = "PFToken{" +
						"TokenID=" + TokenID +
						", Account=" + Account +
						", PF=" + PF +
						", Timeout=" + Timeout +
						", CheckKey=" + CheckKey +
						", Token=" + Token +
						", PayPath=" + PayPath + 
						"}";
						
			return ret;
		}
	}
}
