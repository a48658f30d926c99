/*
 * Holds one decoded server reply: ID and HandlerID identify the request it answers, Result is the
 * status code and Body the payload. GodServer sets Request after matching the ID against its sent
 * queue. Success is derived, not stored: Result 100 maps to SUCCEED through ResultStates and every
 * other code counts as a fault. The explicit NetResponse members forward to the public ones.
 */
using System.Runtime.CompilerServices;
using bralania.core;
using bralania.god.basal.netx;
using dto;

namespace bralania.god.basal {
        [ProtoExContract(2)]
        public class GodResponse : NetResponse {

                public GodResponse() {
                        // Both start at -1 until set, so a response still holding ID -1 matches
                        // none of the IDs GodRequest hands out.
                        ID = -1;
                        HandlerID = -1;
                }

                #region INetResponse Members

                int NetResponse.ID {
                        get {
                                return ID;
                        }
                }

                int NetResponse.HandlerID {
                        get {
                                return HandlerID;
                        }
                }

                int NetResponse.Result {
                        get {
                                return Result;
                        }
                }

                object NetResponse.Body {
                        get {
                                return Body;
                        }
                }

                GodRequest NetResponse.Request {
                        get {
                                return Request;
                        }
                }

                ResultState NetResponse.ResultState {
                        get {
                                return ResultState;
                        }
                }

                bool NetResponse.Succeed {
                        get {
                                return Succeed;
                        }
                }

                T NetResponse.GetBody<T>() {
                        return GetBody<T>();
                }

                T NetResponse.GetDTO<T>() {
                        return GetDTO<T>();
                }

                #endregion INetResponse Members

                [ProtoExField(1)]
                public int ID { get; set; }


                [ProtoExField(2)]
                public int HandlerID { get; set; }

                [ProtoExField(3)]
                public int Result { get; set; }

                [ProtoExField(4)]
                public object Body { get; set; }

                /// <summary>
                /// Not serialized; null until GodServer.CheckReceive links the matching request,
                /// which it does before any handler or callback sees the response.
                /// </summary>
                public GodRequest Request { get; set; }


                public ResultState ResultState {
                        get {
                                return ResultStates.ForResult(Result);
                        }
                }

                public bool Succeed {
                        get {
                                // Result 100 gives true; 1101 gives false here even though
                                // GodAuthorizer's Login treats it as success.
                                return ResultState.Equals(ResultState.SUCCEED);
                        }
                }

                public override string ToString() {
                        return string.Format("[GodResponse: ID={0}, HandlerID={1}, Result={2}, Body={3}]", ID, HandlerID, Result, Body);
                }

                public T GetBody<T>() {
                        // A null Body or one of another type yields default(T) instead of
                        // throwing, so callers must check for null on reference types.
                        if (Body is T) {
                                return (T)Body;
                        }
                        return default(T);
                }

                /// <summary>
                /// Same as GetBody but restricted to DTO types.
                /// </summary>
                public T GetDTO<T>() where T : DTO {
                        return GetBody<T>();
                }

        }

}
