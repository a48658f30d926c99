/*
 * Represents one outbound call: its ID, handler, parameters, timestamps, callback and send
 * bookkeeping, serialized through the ProtoEx attributes. IDs come from a static counter unless
 * given, and the ID also picks the RandomKey. CheckKey is computed on every read by the supplied
 * CheckKeyCreater from the current fields, so it follows any change to Time or ParamList.
 * GodServer calls UpdateTime just before each send. That refreshes both the server-clock Time sent
 * on the wire and the LocalTime its timeout check measures from, while CreateLocalTime stays fixed
 * for total latency logging. The explicit NetRequest members forward to the public ones.
 */
using bralania.core;
using bralania.god.basal.netx;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace bralania.god.basal {

        [ProtoExContract(1)]
        public class GodRequest : NetRequest, IDisposable {

                private static readonly short[] RANDOM_KEYS = {
				1111, 2222, 3333, 4444
			};

                /// <summary>
                /// Shared by all instances; each auto-numbered request takes the current value and
                /// increments it, so the first gets 11. Explicit IDs, such as GodServer's login
                /// requests 1 and 2, do not advance it.
                /// </summary>
                private static int LAST_ID = 11;

                private CheckKeyCreater checkKeyCreater;

                private long time;

                private float localTime;

                private Action<GodResponse> callback;

                private bool needCredential;

                private float createLocalTime;

                public GodRequest(CheckKeyCreater checkKeyCreater, Action<GodResponse> callback, bool needCredential = true, int priority = 0, int? id = null) {
                        if (id == null) {
                                ID = LAST_ID++;
                        } else {
                                ID = (int)id;
                        }
                        // -1 marks the handler as unset; GodServer.CreateRequest assigns the real
                        // one right after construction.
                        HandlerID = -1;
                        // Starts empty; CreateRequest copies the caller's parameters into it.
                        ParamList = new List<object>();
                        this.checkKeyCreater = checkKeyCreater;
                        this.callback = callback;
                        this.needCredential = needCredential;
                        Priority = priority;
                        createLocalTime = UnityEngine.Time.unscaledTime;
                        UpdateTime();
                }

                #region NetRequest Members

                int NetRequest.ID {
                        get {
                                return ID;
                        }
                }

                int NetRequest.HandlerID {
                        get {
                                return HandlerID;
                        }
                }

                string NetRequest.CheckKey {
                        get {
                                return CheckKey;
                        }
                }

                long NetRequest.Time {
                        get {
                                return Time;
                        }
                }

                List<object> NetRequest.ParamList {
                        get {
                                return ParamList;
                        }
                }

                short NetRequest.RandomKey {
                        get {
                                return RandomKey;
                        }
                }

                void NetRequest.UpdateTime() {
                        UpdateTime();
                }

                Action<GodResponse> NetRequest.Callback {
                        get {
                                return callback;
                        }
                }

                bool NetRequest.NeedCredential {
                        get {
                                return needCredential;
                        }
                }

                int NetRequest.Priority {
                        get {
                                return Priority;
                        }
                }

                #endregion NetRequest Members

                #region IDisposable Members

                /// <summary>
                /// Drops the callback and key creator; CheckKey must not be read after this, since
                /// it calls the creator.
                /// </summary>
                void IDisposable.Dispose() {
                        callback = null;
                        checkKeyCreater = null;
                }

                #endregion IDisposable Members

                [ProtoExField(1)]
                public int ID { get; private set; }

                [ProtoExField(2)]
                public int HandlerID { get; set; }

                [ProtoExField(3)]
                public string CheckKey {
                        get {
                                return checkKeyCreater.Create(this);
                        }
                }

                [ProtoExField(4)]
                public long Time {
                        get {
                                return time;
                        }
                }

                public float LocalTime {
                        get {
                                return localTime;
                        }
                }

                public float CreateLocalTime {
                        get {
                                return createLocalTime;
                        }
                }

                [ProtoExField(5, ExplicitTypeElement = true, Unpacked = true)]
                public List<object> ParamList { get; private set; }

                public short RandomKey {
                        get {
                                // ID 13 gives 13 % 4 = 1, so RandomKey 2222.
                                return RANDOM_KEYS[ID % RANDOM_KEYS.Length];
                        }
                }

                public void UpdateTime() {
                        time = GodClock.GetServerTime();
                        localTime = UnityEngine.Time.unscaledTime;
                }

                public Action<GodResponse> Callback {
                        get {
                                return callback;
                        }
                }

                public bool NeedCredential {
                        get {
                                return needCredential;
                        }
                }

                /// <summary>
                /// Incremented by GodServer each time the request moves to the sent queue,
                /// including resends after InvalidateCredential.
                /// </summary>
                public uint SendCount { get; private set; }

                public void AddSendCount() {
                        ++SendCount;
                }

                /// <summary>
                /// GodServer subtracts Priority × 100000 from the ID to form the queue key, so
                /// higher priority is sent first.
                /// </summary>
                public int Priority { get; private set; }

        }

}
