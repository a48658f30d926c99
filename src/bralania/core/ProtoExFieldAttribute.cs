/*
 * Marks a field or property with its field number and encoding options; FieldID and Tag are two
 * names for one stored number.
 */
using System;

namespace bralania.core
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property,
        AllowMultiple = false, Inherited = true)]
    public class ProtoExFieldAttribute : Attribute
    {
        public ProtoExFieldAttribute(int fieldID) : this()
        {
            // Zero is refused as well as negatives, so field numbers start at 1.
            if (fieldID <= 0)
            {
                throw new ArgumentException("FieldID can not less-than 0!!");
            }
            
            FieldID = fieldID;
        }

        /// <summary>The ID then comes by name: FieldID or Tag.</summary>
        public ProtoExFieldAttribute()
        {
            // Sets the defaults: DEFAULT varint format, no explicit type, Unpacked false and
            // ExplicitTypeElement true; FieldID stays 0 until set by name.
            Format = FieldFormat.DEFAULT;
            ExplicitType = false;

            Unpacked = false;
            ExplicitTypeElement = true;
        }
        
        public int FieldID { get; set; }

        public int Tag { get { return FieldID; } set { FieldID = value; } }

        public bool NeedVerify { get; set; }

        public bool PropertySpecified { get; set; }

        public bool IsReference { get; set; }
        
        public FieldFormat Format { get; set; }

        public bool ExplicitType { get; set; }

        public bool Unpacked { get; set; }

        public bool ExplicitTypeElement { get; set; }
    }
}
