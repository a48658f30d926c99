/*
 * Plain mutable holder with public properties for a server ID, pf, account, user ID and pay plan
 * number.
 */
namespace bralania.god.main {
	public class SDKPayPlanDTO {
		
		public SDKPayPlanDTO() {}
		
		public int serverID { get; set; }
		public string pf { get; set; }
		public string account { get; set; }
		public long userID { get; set; }
		public int payPlan { get; set; }
		
	}
}
