/*
 * Holds one field's header and splits it into two ints: the left value carries the type id and
 * flags, the right value the field number and format. Create(int, int) decodes what GetLeftValue
 * and GetRightValue build. Tags compare by value, and == and != route through Equals.
 */
using System;

namespace bralania.core
{
    public class ProtoExTag
    {
        private ProtoExID id;

        private bool explicitType;

        private FieldFormat format;

        private int fieldID;

        private ProtoExTag()
        {
        }

        public static ProtoExTag Create(ProtoExID id, bool explicitType, FieldFormat format, int fieldID)
        {
            return new ProtoExTag
            {
                id = id,
                explicitType = explicitType,
                format = format,
                fieldID = fieldID
            };
        }

        public static ProtoExTag Create(int leftValue, int rightValue)
        {
            // Bit 0 of the left value is set for a non-raw id, bit 1 for an explicit type, and the
            // id sits above; e.g. 23 decodes to non-raw, explicit, id 5, while 1 decodes to
            // non-raw with a NULL id.
            var rawTag = !Convert.ToBoolean(leftValue & 1);
            var explicitType = Convert.ToBoolean((leftValue = leftValue >> 1) & 1);
            var protoExIDValue = leftValue >> 1;

            ProtoExID id;

            if (rawTag)
            {
                id = RawProtoExIDs.ToProtoExID((RawProtoExID) protoExIDValue);
            }
            else
            {
                if (explicitType)
                {
                    id = ProtoExID.Create(protoExIDValue);
                }
                else
                {
                    id = ProtoExID.NULL;
                }
            }

            // Format takes the low two bits and the field number the rest, e.g. field 7 with
            // format value 1 gives 7 << 2 | 1 = 29, and 29 decodes back to 1 and 7.
            int formatValue = rightValue & 3;
            int fieldID = rightValue >> 2;
            FieldFormat format = (FieldFormat)formatValue;


            return Create(id, explicitType, format, fieldID);
        }

        public ProtoExID ID
        {
            get { return id; }
        }

        public bool Raw
        {
            get { return ID.Raw; }
        }

        public bool ExplicitType
        {
            get { return explicitType; }
        }

        public FieldFormat Format
        {
            get { return format; }
        }

        public int FieldID
        {
            get { return fieldID; }
        }

        public int GetLeftValue()
        {
            // The id is written only for raw or explicit tags; a plain message tag sends just its
            // two flag bits, matching the NULL id Create gives it on reading.
            if (ExplicitType || ID.Raw)
            {
                return ((ID.ID << 1 | Convert.ToInt32(ExplicitType)) << 1 | Convert.ToInt32(!Raw));
            }

            return Convert.ToInt32(ExplicitType) << 1 | Convert.ToInt32(!Raw);
        }

        public int GetRightValue()
        {
            return fieldID << 2 | (int) format;
        }

        /// <summary>
        /// Hashes the same four fields Equals compares, so equal tags hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 17;

            hash = hash * 31 + id.GetHashCode();
            hash = hash * 31 + (explicitType ? 1 : 0);
            hash = hash * 31 + ((int) format);
            hash = hash * 31 + fieldID;

            return hash;
        }

        public override bool Equals(object obj)
        {
            if (obj is ProtoExTag)
            {
                ProtoExTag rhs = (ProtoExTag) obj;

                return
                    id == rhs.id
                    && explicitType == rhs.explicitType
                    && format == rhs.format
                    && fieldID == rhs.fieldID;
            }

            return false;
        }

        /// <summary>
        /// When left is null, == returns false and != returns true, whatever the right side is.
        /// </summary>
        public static bool operator ==(ProtoExTag left, ProtoExTag right)
        {
            if (!ReferenceEquals(left, null))
            {
                return left.Equals(right);
            }

            return false;
        }

        public static bool operator !=(ProtoExTag left, ProtoExTag right)
        {
            if (!ReferenceEquals(left, null))
            {
                return !left.Equals(right); 
            }

            return true;
        }
    }
}
