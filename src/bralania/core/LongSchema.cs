/*
 * Hands a boxed long to LongSchemaBase unchanged; a boxed int or any other type fails the unboxing
 * cast with InvalidCastException.
 */
namespace bralania.core
{
    public class LongSchema : LongSchemaBase
    {
        private LongSchema() { }
        
        public static readonly LongSchema INS = new LongSchema();


        protected override long ToLong(object obj)
        {
            return (long) obj;
        }

        protected override object ToObject(long longValue)
        {
            return longValue;
        }
    }
}
