/*
 * Chooses the codec for a field. Raw ids get one of the shared primitive schema singletons,
 * REPEATED gets a new RepeatedSchema from the field and its item description, MAP throws, and
 * anything else is handled as a message. A message's id comes from the field's declared type
 * unless the tag marks an explicit type, which must then be registered in MessageMapping. Message
 * schemas are cached in a static dictionary keyed by id and shared by every factory instance.
 */
using System;
using System.Collections.Generic;

namespace bralania.core
{
    public class ProtoExSchemaFactory
    {                public ProtoExSchemaFactory() { }
        public static readonly ProtoExSchemaFactory INS = new ProtoExSchemaFactory();
        private static readonly Dictionary<ProtoExID, MessageSchema> MESSAGE_SCHEMA_CACHE = new Dictionary<ProtoExID, MessageSchema>();

        public ProtoExSchema Produce(ProtoExTag tag, ProtoExFieldDesc fieldDesc)
        {
            ProtoExID protoExID = tag.ID;

            // A raw id outside the cases below falls through to the message lookup.
            if (protoExID.Raw)
            {
                switch (protoExID.RawProtoExID)
                {
                    case RawProtoExID.BOOLEAN:
                        return BooleanSchema.INS;
                    case RawProtoExID.BYTE:
                        return ByteSchema.INS;
                    case RawProtoExID.BYTES:
                        return BytesSchema.INS;
                    case RawProtoExID.CHAR:
                        return CharSchema.INS;
                    case RawProtoExID.DOUBLE:
                        return DoubleSchema.INS;
                    case RawProtoExID.FLOAT:
                        return FloatSchema.INS;
                    case RawProtoExID.INT:
                        return IntSchema.INS;
                    case RawProtoExID.LONG:
                        return LongSchema.INS;
                    case RawProtoExID.SHORT:
                        return ShortSchema.INS;
                    case RawProtoExID.STRING:
                        return StringSchema.INS;
                    case RawProtoExID.MAP:
                        throw new NotSupportedException("Not supported Map!!");
                    case RawProtoExID.REPEATED:
                        ProtoExFieldDesc itemDesc = fieldDesc.CreateListItemDesc();
                        // Unlike message schemas this is created anew on each call and is built
                        // from this field's own descriptions.
                        return new RepeatedSchema(fieldDesc, itemDesc);
                }
            }

            MessageInfo messageInfo = null;

            // Without an explicit type the tag's id is not used; for a non-raw tag
            // ProtoExTag.Create(int, int) decodes it as NULL anyway, so the field's declared type
            // decides.
            if (!tag.ExplicitType)
            {
                messageInfo = fieldDesc.GetMessageInfo();
                
                if (messageInfo == null)
                {
                    throw new ArgumentException("Unknown protoExID!!" + fieldDesc.GetProtoExID()+"@"+fieldDesc.FieldID);
                }
                
                protoExID = messageInfo.ProtoExID;
            }
            else
            {
                if (!MessageMapping.Has(protoExID))
                {
                    throw new Exception("Not supported protoExID!!! " + protoExID);
                }

                messageInfo = MessageMapping.GetInfo(protoExID);
            }

            // The first request for an id builds the MessageSchema and stores it; later requests,
            // from any field, get the stored one.
            if (MESSAGE_SCHEMA_CACHE.ContainsKey(protoExID))
            {
                return MESSAGE_SCHEMA_CACHE[protoExID];
            }

            return MESSAGE_SCHEMA_CACHE[protoExID] = new MessageSchema(messageInfo);
        }
    }
}
