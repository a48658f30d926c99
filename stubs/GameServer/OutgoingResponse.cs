// Stands in for the game server's side of a reply: the client's GodResponse fields (ID, operation
// id, result, body). The project's own ProtoEx encodes it.
using System;
using System.Collections.Generic;
using bralania.core;

namespace GameServer
{
    public class OutgoingResponse
    {
        public int ID;
        public int HandlerID;
        public int Result;
        public object Body;

        /// <summary>GodResponse's contract id, the id the client's decoder picks the reply by.</summary>
        private static readonly ProtoExID RESPONSE_ID = ProtoExID.Create(2);
        /// <summary>Wire types get ids from here on, far above every DTO's contract id.</summary>
        private const int WIRE_ID_BASE = 0x40000000;
        private static readonly Dictionary<Type, ProtoExID> wireIDs = new Dictionary<Type, ProtoExID>();

        /// <summary>
        /// The reply as the body of a frame. The codec writes a field by its declared type, so the
        /// body goes out in a Wire type whose Body field has the body's own type and an explicit
        /// tag (its DTO's contract id), as the client reads it into GodResponse.Body. The Wire
        /// type's leading tag is then swapped for GodResponse's.
        /// </summary>
        public byte[] Encode()
        {
            var bodyType = Body == null ? typeof(string) : Body.GetType();
            var wireType = typeof(Wire<>).MakeGenericType(bodyType);
            ProtoExID wireID;
            lock (wireIDs)
            {
                if (!wireIDs.TryGetValue(wireType, out wireID))
                {
                    wireID = ProtoExID.Create(WIRE_ID_BASE + wireIDs.Count);
                    MessageMapping.RegistType(wireType, wireID);
                    wireIDs[wireType] = wireID;
                }
            }
            var wire = Activator.CreateInstance(wireType);
            wireType.GetField("ID").SetValue(wire, ID);
            wireType.GetField("HandlerID").SetValue(wire, HandlerID);
            wireType.GetField("Result").SetValue(wire, Result);
            wireType.GetField("Body").SetValue(wire, Body);
            BytesList data = null;
            ProtoEx.Serialize(wire, new byte[1 << 20], 0, ref data);
            var bytes = new List<byte>();
            foreach (var segment in data)
            {
                for (int i = 0; i < segment.Count; i++)
                {
                    bytes.Add(segment.Array[segment.Offset + i]);
                }
            }
            var tag = new byte[16];
            int wireTagSize = ProtoExHelper.WriteExTag(ProtoExTag.Create(wireID, true, FieldFormat.DEFAULT, 0), tag, 0);
            int responseTagSize = ProtoExHelper.WriteExTag(ProtoExTag.Create(RESPONSE_ID, true, FieldFormat.DEFAULT, 0), tag, 0);
            bytes.RemoveRange(0, wireTagSize);
            bytes.InsertRange(0, new ArraySegment<byte>(tag, 0, responseTagSize));
            return bytes.ToArray();
        }

        public class Wire<T>
        {
            [ProtoExField(1)]
            public int ID;

            [ProtoExField(2)]
            public int HandlerID;

            [ProtoExField(3)]
            public int Result;

            [ProtoExField(4, ExplicitType = true)]
            public T Body;
        }
    }
}
