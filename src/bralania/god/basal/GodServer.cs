/*
 * Drives all game traffic over one NetClient. Requests wait in sendQueue, ordered by a key that
 * puts higher priority first and then lower ID. A fiber loop sends them one at a time and moves
 * each into sendedQueue to await its reply. Replies are matched to sent requests by ID and fanned
 * out to the DTO handler or fault event, registered SOHandlers and the request's callback.
 * Requests that need a credential wait until Authorized succeeds. A lost connection clears the
 * credential and requeues everything unanswered.
 */
using System;
using bralania.core;
using bralania.god.basal.netx;
using System.Collections;
using System.Collections.Generic;
using bralania.god.common;
using UnityEngine;

namespace bralania.god.basal {

	public class GodServer : AbstractElement {

		/// <summary>
		/// Lets an Authorizer send login traffic that skips the credential check, at priority 10,
		/// with the caller's fixed request ID.
		/// </summary>
		private class _InnerServer : InnerServer {

			private GodServer server;

			public _InnerServer(GodServer server) {
				this.server = server;
			}

			public void SendRequest(int controllerID, int handlerID, int requestID, IEnumerable<object> paramList, Action<GodResponse> callback) {
				var req = server.CreateRequest(controllerID, handlerID, paramList, callback, false, 10, requestID);
				server.SendRequest(req);
			}

		}

		private NetClient client;

		private CheckKeyCreater checkKeyCreater;

		private uint loopID;

		private Credential credential;

		private Authorizer authorizer;

		private InnerServer innerServer;

		private int authCount;

		private bool authorizing;

		private Dictionary<int, SOHandler> opID_SOHandler_Map = new Dictionary<int, SOHandler>();

		private SortedList<int, GodRequest> sendQueue = new SortedList<int, GodRequest>(RequestComparer.INS);

		private LinkedList<GodRequest> sendedQueue = new LinkedList<GodRequest>();

		public GodServer(NetClient client, CheckKeyCreater checkKeyCreater, Authorizer authorizer) {
			this.client = client;
			this.checkKeyCreater = checkKeyCreater;
			this.authorizer = authorizer;
			innerServer = new _InnerServer(this);
		}

		public NetClient Client {
			get {
				return client;
			}
		}

		public bool Authorizing {
			get {
				return authorizing;
			}
		}

		public bool CredentialValid {
			get {
				return credential != null;
			}
		}

		/// <summary>
		/// Counts queued plus sent-but-unanswered requests; zero drives the reconnecting view open
		/// and closed.
		/// </summary>
		public int ResidualRequest {
			get {
				return sendedQueue.Count + sendQueue.Count;
			}
		}

		/// <summary>
		/// Requeues unanswered requests with their original IDs, so their replies can still be
		/// matched, then clears the credential so credential-requiring requests stall until
		/// re-authorization.
		/// </summary>
		public void InvalidateCredential() {
                        foreach(var q in sendedQueue){
                                SendRequest(q);
                        }
			sendedQueue.Clear();
			if (credential != null) {
				credential = null;
			}
		}

		public CResult Authorized() {
			// Returns null, not a failed result, when a run is already in progress; callers must
			// check for that.
			if (authorizing) {
				Debug.LogError("同时只能进行一个授权过程!");
				return null;
			}
			var cr = new SimpleCResult();
			if (!client.Connected) {
				cr.SetError();
				return cr;
			}
			if (CredentialValid) {
				cr.SetSucceed();
				return cr;
			}
			Debug.Log("开始授权...");
			authorizing = true;
			God.RunFiber(DoAuthorized(cr), 0);
			return cr;
		}

		private IEnumerator DoAuthorized(SimpleCResult result) {
			// authCount counts earlier successes, so GodAuthorizer logs in the first time and
			// re-logs in afterwards.
			CResult<Credential> r = authorizer.Authorized(innerServer, authCount);
			yield return r;
			if (r.IsSucceed) {
				++authCount;
				authorizing = false;
				ValidateCredential(r.Result);
				result.SetSucceed();
				Debug.Log("授权成功!\n");
			} else {
				authorizing = false;
				result.SetError();
				Debug.Log("授权失败!\n");
			}
		}

		public int Send(int controllerID, int handlerID, IEnumerable<object> paramList, Action<GodResponse> callback) {
			var req = CreateRequest(controllerID, handlerID, paramList, callback);
			SendRequest(req);
			return req.ID;
		}

		public int Send(int controllerID, int handlerID, IEnumerable<object> paramList) {
			return Send(controllerID, handlerID, paramList, default(Action<GodResponse>));
		}

		public int Send(int controllerID, int handlerID, Action<GodResponse> callback) {
			return Send(controllerID, handlerID, default(IEnumerable<object>), callback);
		}

		public int Send(int controllerID, int handlerID) {
			return Send(controllerID, handlerID, default(IEnumerable<object>));
		}

                public void AddSOHandler(SOHandler soHandler){
                        // The first handler for an operation ID is stored directly and later ones
                        // are chained behind it, running in registration order. A handler later in
                        // a chain also receives its head's other IDs but fires only its own
                        // listeners.
                        foreach(int opId in soHandler.OperationIDs){
                                if(opID_SOHandler_Map.ContainsKey(opId)){
                                        opID_SOHandler_Map[opId].AppendLast(soHandler);
                                }else{
                                        opID_SOHandler_Map[opId] = soHandler;
                                }
                        }
                }

		public override void Update() {
			client.CheckConnection();
		}

		protected override void AfterAdded() {
			client.OnConnectionChanged.Add(HandleConnectionChanged);
			loopID = God.RunFiber(Loop(), 0);
		}

		protected override void AfterRemoved() {
			client.OnConnectionChanged.Remove(HandleConnectionChanged);
			God.StopFiber(loopID);
		}

		public override void Dispose() {
			client.Dispose();
			client = null;
		}

		private void SendRequest(GodRequest request) {
			if (ResidualRequest == 0 && God.ViewManager.HasView(ViewKeys.RECONNECTING_VIEW)) {
				God.ViewManager.OpenView(ViewKeys.RECONNECTING_VIEW, default(object));
			}
			// Key = ID - Priority × 100000: login request 1 at priority 10 gets -999999, ahead of
			// normal request 12 at key 12. SortedList.Add throws on a duplicate key.
			sendQueue.Add(request.ID + request.Priority * -100000, request);
		}

		private GodRequest CreateRequest(int controllerID, int handlerID, IEnumerable<object> paramList, Action<GodResponse> callback, bool needCredential = true, int priority = 0, int? id = null) {
			var req = new GodRequest(checkKeyCreater, callback, needCredential, priority, id);
			req.HandlerID = handlerID;
			if (paramList != null) {
				foreach (var o in paramList) {
					req.ParamList.Add(o);
				}
			}
			return req;
		}

		private void HandleConnectionChanged(EventInfo<object, NetClient> e) {
			if (!e.Sender.Connected) {
				Debug.LogWarning("连接断开...\n");
				InvalidateCredential();
			} else {
				Debug.LogWarning("连接已建立...\n");
			}
		}

		private void ValidateCredential(Credential c) {
			if (credential == null) {
				credential = c;
			}
		}

		/// <summary>
		/// Each iteration does a connection check, receive and timeout check, then at most one
		/// send. Only the queue head is considered, so a head needing a missing credential holds
		/// back every request behind it.
		/// </summary>
		private IEnumerator Loop() {
			for (;;) {
				client.CheckConnection();
				yield return null;

				CheckReceive();
				yield return null;

				CheckRequestTimeout();

				if (!client.Connected) {
					yield return 3;
					continue;
				}

				if (sendQueue.Count > 0) {
					var request = CommonUtil.PeekFirst<int, GodRequest>(sendQueue);
					if (request.NeedCredential && !CredentialValid) {
						continue;
					}
					// Refreshes Time, and with it the CheckKey, plus the LocalTime the timeout
					// measures from.
					request.UpdateTime();
					var result = client.SendRequest(request);
					yield return result;
					// A failed send leaves the request at the head to retry on a later pass.
					if (result.IsSucceed) {
						CommonUtil.PopFirst<int, GodRequest>(sendQueue);
						request.AddSendCount();
						sendedQueue.AddLast(request);
					}
				}
			}
		}

		private void CheckReceive() {
			object o;
			if (client.TryReceive(out o)) {
				// Relies on GodDecoder having replaced the message with a List<GodResponse>.
				var responses = (List<GodResponse>)o;
				foreach (GodResponse response in responses) {
					GodRequest r = null;
					// The head is checked first, then the whole list is searched; a reply matching
					// no sent request is ignored.
					if (sendedQueue.Count > 0) {
						var request = CommonUtil.PeekFirst<GodRequest>(sendedQueue);
						if (request.ID == response.ID) {
							r = request;
							sendedQueue.RemoveFirst();
						} else if (CommonUtil.SearchFirst<GodRequest>(sendedQueue, (x)=>{return x.ID == response.ID;},out request)) {
							r = request;
							sendedQueue.Remove(request);
						}
					}
					if (r != null) {
						Debug.Log(response.HandlerID + " 请求耗时: " + (Time.unscaledTime - r.CreateLocalTime) + " 秒\n");
						response.Request = r;
						// Dispatch order: the DTO handler for successful DTO bodies or the fault
						// event otherwise, then SOHandlers for the HandlerID, the callback, and
						// finally closing the reconnecting view once nothing is pending.
						if (response.Succeed) {
							if (response.Body is dto.DTO) {
								bralania.god.main.DTOHandler.HandleDTO((dto.DTO)response.Body);
							}
						} else {
							God.Events.Server.onFaultResponse.Trigger(this, response);
						}
                                                if(opID_SOHandler_Map.ContainsKey(response.HandlerID)){
                                                        opID_SOHandler_Map[response.HandlerID].Handle(response);
                                                }
						if (r.Callback != null) {
							r.Callback(response);
						}
						if (ResidualRequest == 0 && God.ViewManager.HasView(ViewKeys.RECONNECTING_VIEW)) {
							God.ViewManager.CloseView(ViewKeys.RECONNECTING_VIEW);
						}
					}
				}
			}
		}

		/// <summary>
		/// Only the oldest sent request is checked. Ten seconds without a reply since its last send
		/// drops the connection, and when the client reports that, HandleConnectionChanged requeues
		/// unanswered requests.
		/// </summary>
		private void CheckRequestTimeout() {
			if (sendedQueue.Count > 0) {
				var now = Time.unscaledTime;
				var request = CommonUtil.PeekFirst<GodRequest>(sendedQueue);
				var lastReceivedTime = client.LastReceivedTime;
				var interval = now - request.LocalTime;
				if (interval >= 10f) {
					Debug.LogWarning("请求超时:" + request.HandlerID + "@" + request.ID);
					client.Disconnect();
					return;
				}
			}
		}

        }

}
