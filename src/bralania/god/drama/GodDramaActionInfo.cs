
/*
 * Settable action info: the public Type, Param and Delay properties fill it, and the explicit
 * DramaActionInfo members expose it read-only and build the action.
 */
namespace bralania.god.drama
{
    internal class GodDramaActionInfo : DramaActionInfo
    {
        private DramaActionType type;

        DramaActionType DramaActionInfo.Type
        {
            get { return type; }
        }

        private DramaActionParam param;

        DramaActionParam DramaActionInfo.Param
        {
            get { return param; }
        }

        DramaAction DramaActionInfo.CreateAction()
        {
            var action = type.CreateAction(param);
            // Copies the info's delay onto each new action, where Drama.Action reads it.
            action.Delay = Delay;
            return action;
        }

        private int delay;

        int DramaActionInfo.Delay
        {
            get { return delay; }
        }

        public string Type
        {
            get { return type.GetName(); }
            // Enums.ToEnum turns the name into a DramaActionType; the getter throws
            // NullReferenceException while no type is set.
            set { type = Enums.ToEnum<DramaActionType>(value); }
        }

        public DramaActionParam Param
        {
            get { return param; }
            set { param = value; }
        }

        public int Delay
        {
            get { return delay; }
            set { delay = value; }
        }
    }
}
