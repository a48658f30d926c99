/*
 * Frames each outgoing GodRequest as a 9-byte header followed by its serialized body and writes
 * both to the client in one call. The header holds a 4-byte sign, one option byte and the body
 * length, and lives in one reused array patched per request.
 */
using bralania.core;
using bralania.god.basal.netx;
using System;
using UnityEngine;

namespace bralania.god.basal {
        public class GodEncoder : NetHandler {

                private ArraySegment<byte> headData = new ArraySegment<byte>(new byte[9]);

                private byte[] buffer = new byte[1 << 20]; //1M Size

                public GodEncoder() {
                        Buffer.BlockCopy(GodNetValues.DP_HEARD_SIGN, 0, headData.Array, 0, GodNetValues.DP_HEARD_SIGN.Length);
                        headData.Array[GodNetValues.DP_HEARD_SIGN.Length] = GodNetValues.DP_HEARD_OPTION;
                }

                /// <summary>
                /// Always returns false after clearing message; error reports whether WriteBytes
                /// failed.
                /// </summary>
                public override bool OnMessage(NetClient client, NetStreamType sType, ref object message, ref bool error) {
                        if (message is GodRequest) {
                                var req = (GodRequest)message;
                                message = null;
                                var dataList = new BytesList();
                                dataList.Add(headData);
                                // The header segment is added before its size is known; the list
                                // holds the same array, so patching it afterwards still changes
                                // what is written.
                                var size = ProtoEx.Serialize(req, buffer, 0, ref dataList);
                                UpdateBodySize(size);
                                var b = client.WriteBytes(dataList);
                                error = !b;
                                if (b) {
                                        Debug.Log("请求发送成功 -> HandlerID:" + req.HandlerID + ", ID:" + req.ID + ", Size:" + dataList.ByteCount);
                                }
                        }
                        return false;
                }

                private void UpdateBodySize(int size) {
                        var bs = BitConverter.GetBytes(size);
                        // Stores the length big-endian at offset 5: size 300 becomes 00 00 01 2C.
                        if (BitConverter.IsLittleEndian) {
                                Array.Reverse(bs);
                        }
                        Buffer.BlockCopy(bs, 0, headData.Array, 5, 4);
                }

        }
}
