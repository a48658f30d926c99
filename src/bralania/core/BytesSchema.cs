/*
 * Writes a byte array as a varint length prefix followed by the raw bytes, and reads it back the
 * same way; the tag's format plays no part.
 */
namespace bralania.core
{
    public class BytesSchema : ProtoExSchema
    {
        private BytesSchema() { }
        
        public static readonly BytesSchema INS = new BytesSchema();


        public int Serialize(ProtoExTag tag, object obj, BytesList data, byte[] buffer, int index)
        {
            byte[] bytes = (byte[]) obj;

            // The encoded prefix and payload land in buffer at index first and only then are
            // appended to data, so buffer needs room for both or ProtoHelper throws.
            int writedLength = ProtoHelper.WriteBytes(bytes, 0, buffer, index, bytes.Length);
            
            data.Add(buffer, index, writedLength);
            
            return writedLength;
        }

        public int Deserialize(ProtoExTag tag, byte[] data, int index, ref object obj)
        {
            byte[] bytes;

            // The count returned includes the prefix, so the caller can step index past the whole
            // field.
            int readedLength = ProtoHelper.ReadBytes(data, index, out bytes);

            obj = bytes;
            
            return readedLength;
        }
    }
}
