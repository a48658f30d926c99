/*
 * Hands a boxed int to IntSchemaBase unchanged; the object must box exactly an int, or the
 * unboxing cast throws InvalidCastException.
 */
namespace bralania.core
{
    public class IntSchema : IntSchemaBase
    {
        private IntSchema() { }
        
        public static readonly IntSchema INS = new IntSchema();


        protected override int ToInt(object obj)
        {
            return (int) obj;
        }

        protected override object ToObject(int intValue)
        {
            return intValue;
        }
    }
}
