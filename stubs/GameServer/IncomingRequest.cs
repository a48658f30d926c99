// Stands in for the game server's view of a request. The client's GodRequest has no public
// parameterless constructor, so the codec can't create it: this class takes its contract id and
// field ids, and the project's own ProtoEx decodes into it.
using System.Collections.Generic;
using bralania.core;

namespace GameServer
{
    [ProtoExContract(1)]
    public class IncomingRequest
    {
        [ProtoExField(1)]
        public int ID;

        [ProtoExField(2)]
        public int HandlerID;

        [ProtoExField(3)]
        public string CheckKey;

        [ProtoExField(4)]
        public long Time;

        [ProtoExField(5, ExplicitTypeElement = true, Unpacked = true)]
        public List<object> ParamList;
    }
}
