/*
 * Gets the platform token through the channel SDK in a coroutine run by God.RunFiber. After the
 * base class has fetched the games token, it passes the entry to the SDK. Each Get method returns
 * its SimpleCResult at once, and the coroutine later marks it succeeded or failed, so callers must
 * wait on that result.
 */
using System.Collections;
using UnityEngine;
using CA = bralania.god.basal.Catcher;
using bralania.core.channel;
using bralania.god.basal;

namespace bralania.god.main.lib.sdk.impl {

	/// <summary>
	/// 渠道SDK鉴权. Inits the SDK and logs in through it, waiting for each SDK callback, then
	/// trades the SDK session for a platform token at the access server and tells the SDK.
	/// </summary>
	public class BralaniaSDKAuthController : ChannelAuthController {
		
		protected override CResult GetPFToken() {
			
			SimpleCResult result = new SimpleCResult();
			
			God.RunFiber(DoGetPFToken(result));
			
			return result;
		}
		
		private IEnumerator DoGetPFToken(SimpleCResult result) {
			
			BralaniaSDK sdk = BralaniaSDK.INS;
			
			// Init and login run only if the SDK has not already done them. Each waits for its
			// success event before the next step starts.
			if(!sdk.Inited) {
				sdk.Init();
				yield return CA.ForEvent(God.Events.BralaniaSDK.onInitSuccess);
			}
			
			if(!sdk.Logined) {
				sdk.Login();
				yield return CA.ForEvent(God.Events.BralaniaSDK.onLoginSuccess);
			}
			
			// The session ID, user ID and extra auth params all come from the SDK login above.
			var authResult = God.GetService<AccessService>().BralaniaSDKAuth(God.ChannelType, sdk.SessionID, sdk.UserID, sdk.AuthExtParams);
			yield return authResult;
			
			// Both the request and the server's reply must succeed; if either fails, the result is
			// marked as an error and no token is stored.
			if(authResult.IsSucceed && authResult.Result.IsSucceed) {
				PFToken = PFToken.ForDTO(authResult.Result.body);
				sdk.OnGetPFTokenSucceed(PFToken.PayPath, PFToken);
				Debug.Log("获得平台授权成功 -->> " + PFToken.Account);
				result.SetSucceed();
			}else {
				Debug.LogWarning("获得平台授权失败!!");
				result.SetError();
			}
		}
		
		protected override CResult GetGamesToken() {
			
			SimpleCResult result = new SimpleCResult();
			
			God.RunFiber(DoGetGamesToken(result));
			
			return result;
		}
		
		private IEnumerator DoGetGamesToken(SimpleCResult result) {
			
			var gamesTokenResult = base.GetGamesToken();
			yield return gamesTokenResult;
			
			// GamesToken is read and handed to the SDK only after the base fetch has succeeded.
			if(gamesTokenResult.IsSucceed) {
				BralaniaSDK.INS.OnGetGamesTokenSucceed(GamesToken.EntryID.ToString(), GamesToken.EntryName);
				result.SetSucceed();
			}else {
				result.SetError();
			}
		}
		
	}
}
