/*
 * Static tables for the twelve primitive type codes: one flags STRING, BYTES, MAP and REPEATED as
 * true and the eight scalar codes as false, the other holds a ProtoExID for each code. Both are
 * filled once in the static constructor and read through extension methods on RawProtoExID;
 * ProtoExTag and ProtoExRepTag call ToProtoExID to turn a decoded raw code back into an id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace bralania.core
{
    public static class RawProtoExIDs
    {
        /// <summary>
        /// HasSize indexes this directly, so a code absent from the table throws
        /// KeyNotFoundException.
        /// </summary>
        static Dictionary<RawProtoExID, bool> DATA_HasSize = new Dictionary<RawProtoExID, bool>();
        
        /// <summary>
        /// Each ProtoExID is created once here rather than on every lookup.
        /// </summary>
        static Dictionary<RawProtoExID, ProtoExID> DATA_ToProtoExID = new Dictionary<RawProtoExID, ProtoExID>();

        static RawProtoExIDs()
        {
            DATA_HasSize[RawProtoExID.CHAR] = false;
            DATA_HasSize[RawProtoExID.SHORT] = false;
            DATA_HasSize[RawProtoExID.BYTE] = false;
            DATA_HasSize[RawProtoExID.INT] = false;
            DATA_HasSize[RawProtoExID.LONG] = false;
            DATA_HasSize[RawProtoExID.FLOAT] = false;
            DATA_HasSize[RawProtoExID.DOUBLE] = false;
            DATA_HasSize[RawProtoExID.BOOLEAN] = false;

            DATA_HasSize[RawProtoExID.STRING] = true;
            DATA_HasSize[RawProtoExID.BYTES] = true;
            DATA_HasSize[RawProtoExID.MAP] = true;
            DATA_HasSize[RawProtoExID.REPEATED] = true;

            DATA_ToProtoExID[RawProtoExID.CHAR] = ProtoExID.Create(RawProtoExID.CHAR);
            DATA_ToProtoExID[RawProtoExID.SHORT] = ProtoExID.Create(RawProtoExID.SHORT);
            DATA_ToProtoExID[RawProtoExID.BYTE] = ProtoExID.Create(RawProtoExID.BYTE);
            DATA_ToProtoExID[RawProtoExID.INT] = ProtoExID.Create(RawProtoExID.INT);
            DATA_ToProtoExID[RawProtoExID.LONG] = ProtoExID.Create(RawProtoExID.LONG);
            DATA_ToProtoExID[RawProtoExID.FLOAT] = ProtoExID.Create(RawProtoExID.FLOAT);
            DATA_ToProtoExID[RawProtoExID.DOUBLE] = ProtoExID.Create(RawProtoExID.DOUBLE);
            DATA_ToProtoExID[RawProtoExID.BOOLEAN] = ProtoExID.Create(RawProtoExID.BOOLEAN);

            DATA_ToProtoExID[RawProtoExID.STRING] = ProtoExID.Create(RawProtoExID.STRING);
            DATA_ToProtoExID[RawProtoExID.BYTES] = ProtoExID.Create(RawProtoExID.BYTES);
            DATA_ToProtoExID[RawProtoExID.MAP] = ProtoExID.Create(RawProtoExID.MAP);
            DATA_ToProtoExID[RawProtoExID.REPEATED] = ProtoExID.Create(RawProtoExID.REPEATED);
        }
        
        public static bool HasSize(this RawProtoExID self)
        {
            return DATA_HasSize[self];
        }

        /// <summary>
        /// Returns the enum's underlying number, the same value that tag decoding casts back to
        /// RawProtoExID.
        /// </summary>
        public static int GetID(this RawProtoExID self)
        {
            return (int)self;
        }
        
        /// <summary>
        /// A number decoded from a tag that matches no entry here throws ArgumentException showing
        /// that number.
        /// </summary>
        public static ProtoExID ToProtoExID(this RawProtoExID self)
        {
            ProtoExID protoExId;

            if (DATA_ToProtoExID.TryGetValue(self, out protoExId))
            {
                return protoExId;
            }
            
            throw new ArgumentException("Unknow RawProtoExID!! " + ((int) self));
        }
    }
}
