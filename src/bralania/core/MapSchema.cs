/*
 * Fills the map slot of the schema set but supports neither direction: Serialize and Deserialize
 * both throw NotSupportedException, as ProtoExSchemaFactory does for a MAP id.
 */
using System;

namespace bralania.core
{
    public class MapSchema : ProtoExSchema
    {
        public MapSchema()
        {
            
        }

        public int Serialize(ProtoExTag tag, object obj, BytesList data, byte[] buffer, int index)
        {
            throw new NotSupportedException("Not supported Map!!");
        }

        public int Deserialize(ProtoExTag tag, byte[] data, int index, ref object obj)
        {
            throw new NotSupportedException("Not supported Map!!");
        }
    }
}
