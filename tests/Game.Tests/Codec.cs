using System;
using System.Collections.Generic;
using bralania.core;
using dto;
using Xunit;

// The game keeps its state in statics (God, the owners, Lua), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>Registers the message types once, as SystemConfig does at the start.</summary>
    public static class Codec
    {
        private static readonly object gate = new object();

        public static void EnsureRegistered()
        {
            lock (gate)
            {
                if (MessageMapping.Has(typeof(MailBoxDTO)))
                {
                    return;
                }
                DTORegistration.Init();
                foreach (Type item in DTORegistration.GetDTOTypes())
                {
                    MessageMapping.RegistType(item, null);
                }
            }
        }

        /// <summary>Encodes a message and joins its segments into the bytes that go on the wire.</summary>
        public static byte[] Encode(object message)
        {
            EnsureRegistered();
            BytesList data = null;
            ProtoEx.Serialize(message, ref data);
            var bytes = new List<byte>();
            foreach (var segment in data)
            {
                for (int i = 0; i < segment.Count; i++)
                {
                    bytes.Add(segment.Array[segment.Offset + i]);
                }
            }
            return bytes.ToArray();
        }

        public static T Decode<T>(byte[] bytes)
        {
            EnsureRegistered();
            T result;
            ProtoEx.Deserialize<T>(bytes, 0, out result);
            return result;
        }
    }
}
