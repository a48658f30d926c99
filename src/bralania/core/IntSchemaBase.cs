/*
 * Shared 32-bit codec: a subclass only converts its boxed type to and from an int, and this class
 * picks the wire form from the tag's Format. Serialize writes into buffer at index, appends those
 * bytes to data and returns their count; Deserialize returns the bytes consumed. Writer and reader
 * must use the same Format, since the bytes do not say which form was used.
 */
namespace bralania.core
{
    public abstract class IntSchemaBase : ProtoExSchema
    {
        protected abstract int ToInt(object obj);

        protected abstract object ToObject(int intValue);
        
        protected IntSchemaBase() { }


        public int Serialize(ProtoExTag tag, object obj, BytesList data, byte[] buffer, int index)
        {
            int intValue = ToInt(obj);
            int writedLength = 0;

            // A Format other than these three writes nothing, leaving writedLength at 0.
            switch (tag.Format)
            {
                case FieldFormat.DEFAULT:
                    // Without zig-zag a negative int is cast to uint and takes five bytes, e.g. -1
                    // becomes FF FF FF FF 0F; under ZigZag -1 maps to 1, a single byte.
                    writedLength = ProtoHelper.WriteVariant(intValue, buffer, index, false);
                    break;
                case FieldFormat.ZigZag:
                    writedLength = ProtoHelper.WriteVariant(intValue, buffer, index, true);
                    break;
                case FieldFormat.Fixed:
                    writedLength = ProtoHelper.WriteFixed32(intValue, buffer, index);
                    break;
            }
            
            data.Add(buffer, index, writedLength);
            
            return writedLength;
        }

        public int Deserialize(ProtoExTag tag, byte[] data, int index, ref object obj)
        {
            int intValue = 0;
            int readedLength = 0;

            switch (tag.Format)
            {
                case FieldFormat.DEFAULT:
                    readedLength = ProtoHelper.ReadVariant(data, index, false, out intValue);
                    break;
                case FieldFormat.ZigZag:
                    readedLength = ProtoHelper.ReadVariant(data, index, true, out intValue);
                    break;
                case FieldFormat.Fixed:
                    readedLength = ProtoHelper.ReadFixed32(data, index, out intValue);
                    break;
            }

            // With an unmatched Format nothing is read, 0 is returned as the length and the
            // subclass converts the value 0.
            obj = ToObject(intValue);
            
            return readedLength;
        }
    }
}
