/*
 * Envelope for access-server replies, holding a result code and a typed body. IsSucceed is true
 * only for code 100. ToString serializes the envelope with JsonUtil.
 */
using bralania.god.common;

namespace bralania.god.main {
	public class WebResult<T> where T : class {
		
		public WebResult() {}
		
		public bool IsSucceed { get { return result == 100; } }
		
		public int result { get; set; }
		
		public T body { get; set; }
		
		public override string ToString() {
			string ret = JsonUtil.ToJson(this);
			return ret;
		}
	}
}
