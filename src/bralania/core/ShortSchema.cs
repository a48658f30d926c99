/*
 * Serves Int16 fields through IntSchemaBase's int encoding; Convert.ToInt16 throws
 * OverflowException when a decoded int falls outside short range.
 */
using System;

namespace bralania.core
{
    public class ShortSchema : IntSchemaBase
    {
        private ShortSchema() { }
        public static readonly ShortSchema INS = new ShortSchema();

        protected override int ToInt(object obj)
        {
            return Convert.ToInt32((short)obj);
        }

        protected override object ToObject(int intValue)
        {
            return Convert.ToInt16(intValue);
        }
    }
}
