/*
 * Describes how a repeated field's elements are encoded and packs that into one int: bit 0 is
 * packed, bit 1 is set for a non-raw id, and the bits above hold the id. Create(int) decodes what
 * GetTagValue builds; when packed is false only the two low bits count and the id comes back as
 * ProtoExID.NULL.
 */
using System;
using UnityEngine;

namespace bralania.core
{
    public class ProtoExRepTag
    {
        private ProtoExID protoExID;

        private bool packed;

        private bool explicitType;

        private ProtoExRepTag()
        {
            
        }

        public static ProtoExRepTag Create(ProtoExID protoExID, bool packed, bool explicitType)
        {
            ProtoExRepTag repTag = new ProtoExRepTag();
            
            repTag.protoExID = protoExID;
            repTag.packed = packed;
            repTag.explicitType = explicitType;

            return repTag;
        }

        public static ProtoExRepTag Create(int tagValue)
        {
            bool packed = Convert.ToBoolean(tagValue & 1);
            // tagValue is shifted in place here, so the later >> 1 starts at bit 2.
            bool rawTag = !Convert.ToBoolean((tagValue = tagValue >> 1) & 1);

            ProtoExID id;
            
            if (packed)
            {
                int protoExIDValue = tagValue >> 1;
                
                if (rawTag)
                {
                    id = RawProtoExIDs.ToProtoExID((RawProtoExID)protoExIDValue);
                }
                else
                {
                    // A zero id under a packed non-raw tag means no explicit element type.
                    if (protoExIDValue == 0)
                    {
                        id = ProtoExID.NULL;
                    }
                    else
                    {
                        id = ProtoExID.Create(protoExIDValue);
                    }
                }   
            }
            else
            {
                id = ProtoExID.NULL;
            }
            
            // explicitType is derived, not read: it is true exactly when a real id was decoded,
            // e.g. 23 gives packed, non-raw, id 5, explicit.
            return Create(id, packed, id != ProtoExID.NULL);
        }
        
        public ProtoExID ProtoExID
        {
            get
            {
                return protoExID;
            }
        }
        
        public bool IsPacked
        {
            get
            {
                return packed;
            }
        }
        
        public bool IsRaw
        {
            get
            {
                return protoExID.Raw;
            }
        }
        
        public bool IsExplicitType
        {
            get
            {
                return explicitType;
            }
        }

        public int GetTagValue()
        {
            if (packed)
            {
                if (IsRaw || explicitType)
                {
                    // The id moves up two bits, e.g. packed explicit id 5 gives (5 << 1 | 1) << 1
                    // | 1 = 23; the top two bits of a very large id are lost in the shift.
                    return ((protoExID.ID << 1 | Convert.ToInt32(!IsRaw)) << 1 | Convert.ToInt32(packed));
                }
            }

            // Packed tags that are neither raw nor explicit fall through here and carry no id,
            // e.g. 3, which Create reads back as NULL.
            return Convert.ToInt32(!IsRaw) << 1 | Convert.ToInt32(packed);
        }

        public override string ToString()
        {
            return "RepeatedTag{"
                   + "protoExID:" + protoExID
                   + ", packed:" + packed
                   + ", explicitType:" + explicitType
                   +"}";
        }
    }
}
