/*
 * Reassembles inbound byte chunks into GodResponse objects. A DataPackage persists across calls in
 * currPackage, so a package split over several chunks is filled piece by piece, and one chunk can
 * complete several packages. Each completed package is unpacked, timed and collected. The handler
 * then replaces the message with the List<GodResponse> and returns true, and
 * GodServer.CheckReceive casts that list back. A chunk that completes nothing leaves the message
 * untouched and returns false.
 */
using bralania.core;
using bralania.god.basal.netx;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace bralania.god.basal {

        public class GodDecoder : NetHandler {

                private DataPackage currPackage;

                private Stopwatch watch = new Stopwatch();

                public override bool OnMessage(NetClient client, NetStreamType sType, ref object message, ref bool error) {
                        if (message is ArraySegment<byte>) {
                                var data = (ArraySegment<byte>)message;
                                var offset = 0;
                                List<GodResponse> responses = null;
                                // Fill returns how many bytes it consumed, so the loop advances
                                // until the segment is spent, starting a new package whenever the
                                // previous one completed.
                                while (offset < data.Count) {
                                        if (currPackage == null) {
                                                currPackage = new DataPackage();
                                        }
                                        offset += currPackage.Fill(data, offset);
                                        if (currPackage.IsFillOK()) {
                                                try {
                                                        watch.Reset();
                                                        watch.Start();
                                                        var r = new GodResponse();
                                                        currPackage.Unpack(ref r);
                                                        watch.Stop();
                                                        Debug.Log("解包成功, HandlerID: " + r.HandlerID + ", 解包耗时: " + watch.ElapsedMilliseconds + " 毫秒");
                                                        if (responses == null) {
                                                                responses = new List<GodResponse>();
                                                        }
                                                        responses.Add(r);
                                                } catch (Exception e) {
                                                        Debug.LogError("Unpack fail-->>" + e.Message);
                                                        Debug.LogException(e);
                                                        error = true;
                                                } finally {
                                                        currPackage.Dispose();
                                                        currPackage = null;
                                                }
                                        }
                                }
                                if (responses != null) {
                                        message = responses;
                                        return true;
                                }
                        }
                        return false;
                }

                /// <summary>
                /// Discards any half-filled package so its bytes are not joined with data that
                /// arrives after the reset.
                /// </summary>
                public override void Reset() {
                        base.Reset();
                        if (currPackage != null) {
                                currPackage.Dispose();
                                currPackage = null;
                        }
                }

        }

}
