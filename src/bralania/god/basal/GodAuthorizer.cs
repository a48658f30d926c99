/*
 * Logs in or re-logs in over an InnerServer and reports the outcome as a CResult carrying a fresh
 * Credential. Authorized resets the shared login flags and starts a fiber that sends one request.
 * The fiber then polls once per step until the response callback sets loginFinish. The flags are
 * instance fields, so only one authorization per instance may run at a time; GodServer enforces
 * this with its authorizing flag.
 */
using System.Collections;
using System.Collections.Generic;

namespace bralania.god.basal {
        public class GodAuthorizer : Authorizer {

                private GodAuthorizer() {
                }

                public static GodAuthorizer Create() {
                        GodAuthorizer a = new GodAuthorizer();
                        return a;
                }


                private bool loginFinish;

                private int loginState;



                public override CResult<Credential> Authorized(InnerServer innerServer, int count) {
                        loginFinish = false;
                        loginState = 0;
                        // The credential is attached before completion and stays attached even
                        // when the result is set to error.
                        SimpleCResult<Credential> result = new SimpleCResult<Credential>(Credential.Create());
			God.RunFiber(DoAuthorized(innerServer, count, result), 0.0f);
			return result;
                }

                private IEnumerator DoAuthorized(InnerServer innerServer, int count, SimpleCResult<Credential> result) {
			// GodServer passes its count of successful authorizations: zero sends Login with
			// request ID 1, anything else sends Relogin with request ID 2.
			if (count == 0) {
				Login(innerServer);
				while (!loginFinish) {
					yield return null;
				}
				if (ResultStates.ForResult(loginState) == ResultState.SUCCEED) {
					result.SetSucceed();
                                }else if (loginState == 1101) {
					result.SetSucceed();
                                } else {
					result.SetError();
				}
			} else {
				Relogin(innerServer);
				while (!loginFinish) {
					yield return null;
				}
				if (ResultStates.ForResult(loginState) == ResultState.SUCCEED) {
					result.SetSucceed();
				} else {
					result.SetError();
				}
			}
		}

                private void Login(InnerServer innerServer) {
			var paramList = new List<object> { 
                                        God.OpenID,
					God.GamesToken.OpenKey,
					(int)server.Platformtype.iOS,
					God.GamesToken.Ticket
					};
			innerServer.SendRequest(server.LoginService.CONTROLLER_ID, server.LoginService.OPERATION_ID_Login, 1, paramList, LoginCallback);

		}

		private void LoginCallback(GodResponse response) {
			if (response.Succeed) {
				var dto = response.GetDTO<global::dto.LoginDTO>();
				// Only a successful first login sets HasRole; both callbacks sync the server clock
				// from the DTO's serverTime.
				GodClock.ServerStartTime = dto.serverTime;
                                God.HasRole = true;
			}
			loginState = response.Result;
			loginFinish = true;
		}

		private void Relogin(InnerServer innerServer) {
			var paramList = new List<object> { God.OpenID, 
				God.GamesToken.OpenKey,
                                (int)server.Platformtype.iOS,
				God.GamesToken.Ticket};
			innerServer.SendRequest(server.LoginService.CONTROLLER_ID, server.LoginService.OPERATION_ID_Relogin, 2, paramList, ReloginCallback);
		}

		private void ReloginCallback(GodResponse response) {
			if (response.Succeed) {
				var dto = response.GetDTO<global::dto.LoginDTO>();
				GodClock.ServerStartTime = dto.serverTime;
			}
			loginState = response.Result;
			loginFinish = true;
		}

        }

}
