/*
 * Passes a char through IntSchemaBase as its UTF-16 code unit; reading an int outside 0..65535
 * makes Convert.ToChar throw OverflowException.
 */
using System;

namespace bralania.core
{
    public class CharSchema : IntSchemaBase
    {
        private CharSchema() { }
        
        public static readonly CharSchema INS = new CharSchema();


        protected override int ToInt(object obj)
        {
            return Convert.ToInt32((char)obj);
        }

        protected override object ToObject(int intValue)
        {
            return Convert.ToChar(intValue);
        }
    }
}
