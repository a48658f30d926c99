/*
 * Sends a double through LongSchemaBase as its raw 64-bit IEEE 754 pattern, so the value comes
 * back bit for bit whichever tag format is used.
 */
namespace bralania.core
{
    public class DoubleSchema : LongSchemaBase
    {
        private DoubleSchema() { }
        
        public static readonly DoubleSchema INS = new DoubleSchema();


        protected override long ToLong(object obj)
        {
            return ProtoHelper.Double2Long((double) obj);
        }

        protected override object ToObject(long longValue)
        {
            return ProtoHelper.Long2Double(longValue);
        }
    }
}
