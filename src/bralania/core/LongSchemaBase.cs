/*
 * Shared 64-bit codec: a subclass converts its boxed type to and from a long, and this class
 * writes or reads it as a plain varint, a zig-zag varint or eight little-endian bytes, as the
 * tag's Format says. Both methods return the byte count so the caller can advance its index, and
 * both sides must agree on Format.
 */
namespace bralania.core
{
    public abstract class LongSchemaBase : ProtoExSchema
    {
        protected abstract long ToLong(object obj);

        protected abstract object ToObject(long longValue);
        
        protected LongSchemaBase() { }


        public int Serialize(ProtoExTag tag, object obj, BytesList data, byte[] buffer, int index)
        {
            long longValue = ToLong(obj);
            int writedLength = 0;

            // An unmatched Format writes nothing and leaves writedLength at 0.
            switch (tag.Format)
            {
                case FieldFormat.DEFAULT:
                    // A negative long cast to ulong takes the full ten varint bytes; ZigZag turns
                    // -1 into 1, one byte, and Fixed always takes eight.
                    writedLength = ProtoHelper.WriteVariant(longValue, buffer, index, false);
                    break;
                case FieldFormat.ZigZag:
                    writedLength = ProtoHelper.WriteVariant(longValue, buffer, index, true);
                    break;
                case FieldFormat.Fixed:
                    writedLength = ProtoHelper.WriteFixed64(longValue, buffer, index);
                    break;
            }
            
            data.Add(buffer, index, writedLength);
            
            return writedLength;
        }

        public int Deserialize(ProtoExTag tag, byte[] data, int index, ref object obj)
        {
            long longValue = 0L;
            int readedLength = 0;

            switch (tag.Format)
            {
                case FieldFormat.DEFAULT:
                    readedLength = ProtoHelper.ReadVariant(data, index, false, out longValue);
                    break;
                case FieldFormat.ZigZag:
                    readedLength = ProtoHelper.ReadVariant(data, index, true, out longValue);
                    break;
                case FieldFormat.Fixed:
                    readedLength = ProtoHelper.ReadFixed64(data, index, out longValue);
                    break;
            }
            
            // If no case matched, nothing was read, the length stays 0 and ToObject receives 0L.
            obj = ToObject(longValue);
            
            return readedLength;
        }
    }
}
