using System;
using System.Collections.Generic;

namespace bralania.core
{
    /// <summary>
    /// The segments of one encoded message, in wire order. A segment refers to the encoder's
    /// buffer, not to a copy, so a later change to that buffer shows in the list.
    /// </summary>
    public class BytesList : List<ArraySegment<byte>>
    {
        public void Add(byte[] array, int offset, int count)
        {
            Add(new ArraySegment<byte>(array, offset, count));
        }

        public void AddAll(BytesList other)
        {
            AddRange(other);
        }

        public int ByteCount
        {
            get
            {
                int count = 0;
                foreach (var segment in this)
                {
                    count += segment.Count;
                }
                return count;
            }
        }
    }
}
