/*
 * Encodes a list as a size prefix, a repeated tag and then its items, and decodes that layout back
 * into an IList. Packed lists write every item with one schema built from the item descriptor and
 * no per-item tag. Unpacked lists give each item its own tag and a descriptor made from the item's
 * runtime value, so items of different types can share a list. Deserialize takes the packed flag
 * from the stream rather than from repeatedDesc.
 */
using System;
using System.Collections;

namespace bralania.core
{
    public class RepeatedSchema : ProtoExSchema
    {
        private ProtoExFieldDesc repeatedDesc;
        private ProtoExFieldDesc itemDesc;
        public RepeatedSchema(ProtoExFieldDesc repeatedDesc, ProtoExFieldDesc itemDesc)
        {
            this.repeatedDesc = repeatedDesc;
            this.itemDesc = itemDesc;
        }
        public int Serialize(ProtoExTag tag, object obj, BytesList data, byte[] buffer, int index)
        {
            var list = (IList)obj;
            BytesList innerData = new BytesList();
            int resultIndex = index;
            int length = 0;

            bool packed = !repeatedDesc.IsUnpacked;
            // The packed flag comes from repeatedDesc.IsUnpacked and is stored in the repeated tag
            // so the reader can follow it.
            ProtoExRepTag repTag = ProtoExRepTag.Create(itemDesc.GetProtoExID(), packed, itemDesc.IsRaw);

            //Write outer tag
            length = ProtoExHelper.WriteRepeatedTag(repTag, buffer, resultIndex);
            innerData.Add(buffer, resultIndex, length);
            resultIndex += length;

            if (packed)
            {
                // One tag and one schema serve every packed item, which all use field ID 0.
                ProtoExTag innerTag = ProtoExTag.Create(itemDesc.GetProtoExID(), itemDesc.IsExplicitType, itemDesc.Format, 0);
                ProtoExSchema schema = ProtoExSchemaFactory.INS.Produce(innerTag, itemDesc);
                foreach (var item in list)
                {
                    length = schema.Serialize(innerTag, item, innerData, buffer, resultIndex);
                    resultIndex += length;
                }
            }
            else
            {
                foreach (var item in list)
                {
                    // The local itemDesc shadows the field: its type comes from the item's own
                    // value, while this.itemDesc supplies format and flags; an item with no valid
                    // descriptor throws.
                    var itemDesc = ProtoExFieldDesc.Create(item, 0, this.itemDesc.Format, this.itemDesc.IsUnpacked, this.itemDesc.IsExplicitType, this.itemDesc.IsExplicitTypeElement);
                    if (!itemDesc.IsValid)
                    {
                        throw new Exception("Not supported item!! " + item);
                    }
                    ProtoExTag innerTag = ProtoExTag.Create(itemDesc.GetProtoExID(), itemDesc.IsExplicitType, itemDesc.Format, 0);
                    ProtoExSchema schema = ProtoExSchemaFactory.INS.Produce(innerTag, itemDesc);

                    length = ProtoExHelper.WriteExTag(innerTag, buffer, resultIndex);
                    innerData.Add(buffer, resultIndex, length);
                    resultIndex += length;

                    length = schema.Serialize(innerTag, item, innerData, buffer, resultIndex);
                    resultIndex += length;
                }
            }
            // As in MessageSchema, the prefix lands after the content in the buffer but goes into
            // data before it; it covers the repeated tag as well as the items.
            length = ProtoHelper.WriteVariant(resultIndex - index, buffer, resultIndex, false);
            data.Add(buffer, resultIndex, length);
            resultIndex += length;
            data.AddAll(innerData);
            return resultIndex - index;
        }

        public int Deserialize(ProtoExTag tag, byte[] data, int index, ref object obj)
        {
            // A null target is created from repeatedDesc's default value, which must implement
            // IList or the cast throws InvalidCastException.
            if (obj == null) { obj = repeatedDesc.GetDefaultValue(); }
            var list = (IList)obj;
            int resultIndex = index;
            int length = 0;

            int dataSize;
            length = ProtoHelper.ReadVariant(data, resultIndex, false, out dataSize);
            resultIndex += length;
            if (dataSize < 0 || dataSize > data.Length - resultIndex)
            {
                throw new Exception("Invalid repeated size: " + dataSize);
            }

            ProtoExRepTag repeatedTag;
            length = ProtoExHelper.ReadRepeatedTag(data, resultIndex, out repeatedTag);
            resultIndex += length;
            dataSize -= length;

            if (repeatedTag.IsPacked)
            {
                ProtoExID eid = repeatedTag.ProtoExID;
                // A packed tag carrying a NULL element ID falls back to the item descriptor's ID.
                if (eid == ProtoExID.NULL) { eid = itemDesc.GetProtoExID(); }
                ProtoExTag innerTag = ProtoExTag.Create(eid, true, itemDesc.Format, 0);
                ProtoExSchema schema = ProtoExSchemaFactory.INS.Produce(innerTag, itemDesc);
                while (dataSize > 0)
                {
                    object item = null;
                    length = schema.Deserialize(innerTag, data, resultIndex, ref item);
                    resultIndex += length;
                    dataSize -= length;
                    list.Add(item);
                }
            }
            else
            {
                // Each unpacked item brings its own tag, and that tag read from the stream picks
                // the schema used to decode it.
                while (dataSize > 0)
                {
                    ProtoExTag innerTag;
                    length = ProtoExHelper.ReadExTag(data, resultIndex, out innerTag);
                    resultIndex += length;
                    dataSize -= length;


                    ProtoExSchema schema = ProtoExSchemaFactory.INS.Produce(innerTag, itemDesc);

                    object item = null;
                    length = schema.Deserialize(innerTag, data, resultIndex, ref item);
                    resultIndex += length;
                    dataSize -= length;
                    list.Add(item);
                }
            }
            return resultIndex - index;
        }

    }
}
