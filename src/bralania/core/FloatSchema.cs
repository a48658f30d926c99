/*
 * Sends a float through IntSchemaBase as its raw 32-bit IEEE 754 pattern, so it comes back bit for
 * bit under any tag format.
 */
namespace bralania.core
{
    public class FloatSchema : IntSchemaBase
    {
        private FloatSchema() { }
        
        public static readonly FloatSchema INS = new FloatSchema();


        protected override int ToInt(object obj)
        {
            return ProtoHelper.Float2Int((float) obj);
        }

        protected override object ToObject(int intValue)
        {
            return ProtoHelper.Int2Float(intValue);
        }
    }
}
