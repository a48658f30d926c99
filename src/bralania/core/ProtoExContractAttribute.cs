/*
 * Marks a class or struct with its ProtoExID, given either to the constructor or later through
 * GameID, which reads and replaces that same ProtoExID.
 */
using System;

namespace bralania.core
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, 
        AllowMultiple = false, Inherited = false)]
    public sealed class ProtoExContractAttribute : Attribute
    {
        public ProtoExContractAttribute(int protoExID)
        {
            ProtoExID = ProtoExID.Create(protoExID);
        }

        public ProtoExContractAttribute()
        {
        }

        public ProtoExID ProtoExID { get; private set; }

        public int GameID { get { return ProtoExID.ID; } set { ProtoExID = ProtoExID.Create(value); } }
    }
}
