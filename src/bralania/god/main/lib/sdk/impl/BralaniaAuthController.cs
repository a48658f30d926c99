using System.Collections;
using UnityEngine;
using bralania.god.basal;

namespace bralania.god.main.lib.sdk.impl {

	/// <summary>
	/// 内网/内部渠道鉴权. The login screen takes no account, so the platform token is asked of the
	/// access server for this device: the device identifier goes as the session ID to the
	/// channel's auth route.
	/// </summary>
	public class BralaniaAuthController : ChannelAuthController {
		
		protected override CResult GetPFToken() {
			
			SimpleCResult result = new SimpleCResult();
			
			God.RunFiber(DoGetPFToken(result));
			
			return result;
		}
		
		private IEnumerator DoGetPFToken(SimpleCResult result) {
			
			var authResult = God.GetService<AccessService>().BralaniaSDKAuth(God.ChannelType, SystemInfo.deviceUniqueIdentifier);
			yield return authResult;
			
			if(authResult.IsSucceed && authResult.Result.IsSucceed) {
				PFToken = PFToken.ForDTO(authResult.Result.body);
				Debug.Log("获得平台授权成功 -->> " + PFToken.Account);
				result.SetSucceed();
			}else {
				Debug.LogWarning("获得平台授权失败!!");
				result.SetError();
			}
		}
		
	}
}
