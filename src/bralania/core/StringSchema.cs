/*
 * Encodes a string field through ProtoHelper's string helpers, using the shared buffer and
 * BytesList as the other schemas do; the tag is ignored both ways.
 */
namespace bralania.core
{
    public class StringSchema : ProtoExSchema
    {
        private StringSchema() { }
        public static readonly StringSchema INS = new StringSchema();
        public int Serialize(ProtoExTag tag, object obj, BytesList data, byte[] buffer, int index)
        {
            // A non-string value makes this cast throw InvalidCastException.
            string str = (string)obj;
            int length = ProtoHelper.WriteString(str, buffer, index);
            data.Add(buffer, index, length);
            return length;
        }

        public int Deserialize(ProtoExTag tag, byte[] data, int index, ref object obj)
        {
            string str;
            int length = ProtoHelper.ReadString(data, index, out str);
            obj = str;
            return length;
        }
    }
}
