/*
 * Encodes an object as a length-prefixed block of tagged fields and decodes it back, with each
 * field described by a ProtoExFieldDesc keyed by field ID. Serialize writes a tag plus the field
 * schema's bytes for each valid, non-null field. Deserialize reads tags until the prefixed size is
 * used up, sets known fields through their descriptors and passes over unknown ones. Nested values
 * use schemas from ProtoExSchemaFactory.INS, so messages can hold messages and lists.
 */
using bralania.core;
using System;
using System.Collections.Generic;

namespace bralania.core
{
    public class MessageSchema : ProtoExSchema
    {
        private Func<object> creater;
        /// <summary>
        /// A later descriptor with the same FieldID replaces an earlier one; a null FieldDescList
        /// leaves the map empty.
        /// </summary>
        private Dictionary<int, ProtoExFieldDesc> fieldDescMap = new Dictionary<int, ProtoExFieldDesc>();
        public MessageSchema(MessageInfo info)
        {
            this.creater = info.Creater;
            if (info.FieldDescList != null)
            foreach (var desc in info.FieldDescList)
            {
                fieldDescMap[desc.FieldID] = desc;
            }
        }
        /// <summary>
        /// Bytes go into the scratch buffer at rising offsets while BytesList records segments. The
        /// size prefix is written after the content in the buffer but added to data first, so data
        /// holds prefix then content, and the return value counts both.
        /// </summary>
        public int Serialize(ProtoExTag tag, object obj, BytesList data, byte[] buffer, int index)
        {
            int resultIndex = index;
            BytesList innerData = new BytesList();
            int length = 0;

            foreach (var desc in fieldDescMap.Values)
            {
                if (!desc.IsValid) { continue; }
                ProtoExID id = desc.GetProtoExID();
                ProtoExTag innerTag = ProtoExTag.Create(id, desc.IsExplicitType, desc.Format, desc.FieldID);
                var value = desc.GetValue(obj);
                if (value == null) { continue; }//Value为NULL,代表不需要序列化此属性
                length = ProtoExHelper.WriteExTag(innerTag, buffer, resultIndex);
                innerData.Add(buffer, resultIndex, length);
                resultIndex += length;
                var schema = ProtoExSchemaFactory.INS.Produce(innerTag, desc);
                length = schema.Serialize(innerTag, value, innerData, buffer, resultIndex);
                resultIndex += length;
            }

            // Here resultIndex - index is the total length of every field tag and value written
            // above.
            length = ProtoHelper.WriteVariant(resultIndex - index, buffer, resultIndex, false);
            data.Add(buffer, resultIndex, length);
            resultIndex += length;
            data.AddAll(innerData);
            return resultIndex - index;
        }

        public int Deserialize(ProtoExTag tag, byte[] data, int index, ref object obj)
        {
            // A null target is built with the creator from MessageInfo and handed back to the
            // caller through ref.
            if (obj == null) { obj = creater(); }
            int resultIndex = index;
            int length = 0;
            int dataSize;
            length = ProtoHelper.ReadVariant(data, resultIndex, false, out dataSize);
            resultIndex += length;
            // Rejects a prefix that claims more bytes than remain, before any field is read.
            if (dataSize < 0 || dataSize > data.Length - resultIndex)
            {
                throw new Exception("Invalid message size: " + dataSize);
            }

            while (dataSize > 0)
            {
                ProtoExTag innerTag;
                length = ProtoExHelper.ReadExTag(data, resultIndex, out innerTag);
                resultIndex += length;
                dataSize -= length;

                if (!fieldDescMap.ContainsKey(innerTag.FieldID))
                {
                    // A raw field without a size prefix can only be passed by decoding it, so its
                    // value is read and dropped; every other unknown field carries a size and is
                    // skipped whole.
                    if (innerTag.ID.Raw && !innerTag.ID.HasSize)
                    {//ignore this 
                        ProtoExSchema schema = ProtoExSchemaFactory.INS.Produce(innerTag, null);
                        object v = null;
                        length = schema.Deserialize(innerTag, data, resultIndex, ref v);
                        resultIndex += length;
                        dataSize -= length;
                    }
                    else
                    {//Skip
                        int size;
                        length = ProtoHelper.ReadVariant(data, resultIndex, false, out size);
                        // The skip is bounds-checked against the bytes left after the size varint
                        // itself.
                        if (size < 0 || size > data.Length - resultIndex - length)
                        {
                            throw new Exception("Invalid field size: " + size);
                        }
                        resultIndex += length + size;
                        dataSize -= length + size;
                    }
                }
                else
                {
                    ProtoExFieldDesc fieldDesc = fieldDescMap[innerTag.FieldID];
                    ProtoExSchema schema = ProtoExSchemaFactory.INS.Produce(innerTag, fieldDesc);
                    object v = null;
                    length = schema.Deserialize(innerTag, data, resultIndex, ref v);
                    resultIndex += length;
                    dataSize -= length;

                    // Only fields present in the stream are set, so fields missing from the data
                    // keep whatever the target object already held.
                    fieldDesc.SetValue(obj, v);
                }
            }

            return resultIndex - index;
        }
    }
}
