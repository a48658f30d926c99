/*
 * Passes a signed byte through IntSchemaBase; the boxed value must be an sbyte, and an int read
 * back outside -128..127 makes Convert.ToSByte throw OverflowException.
 */
using System;

namespace bralania.core
{
    public class ByteSchema : IntSchemaBase
    {
        private ByteSchema() { }
        
        public static readonly ByteSchema INS = new ByteSchema();


        protected override int ToInt(object obj)
        {
            return Convert.ToInt32((sbyte)obj);
        }

        protected override object ToObject(int intValue)
        {
            return Convert.ToSByte(intValue);
        }
    }
}
