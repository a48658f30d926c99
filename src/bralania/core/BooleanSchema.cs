/*
 * Turns a bool into 0 or 1 for the shared integer encoding in IntSchemaBase and back; on reading,
 * any nonzero int gives true.
 */
using System;

namespace bralania.core
{
    public class BooleanSchema : IntSchemaBase
    {
        private BooleanSchema() { }
        
        public static readonly BooleanSchema INS = new BooleanSchema();


        protected override int ToInt(object obj)
        {
            return Convert.ToInt32((bool)obj);
        }

        protected override object ToObject(int intValue)
        {
            return Convert.ToBoolean(intValue);
        }
    }
}
