using bralania.god.package;

namespace bralania.god.campaign
{
    /// <summary>
    /// One way to gain a goods item, as the goods config lists it; DoOperation opens the view
    /// where it is gained.
    /// </summary>
    public class GainWay
    {
        /// <summary>
        /// The GainWayType name, for example "EXCHANGE".
        /// </summary>
        public string Type { get; set; }

        public string IconName { get; set; }

        public string Name { get; set; }

        public string Desc { get; set; }

        public GainWayType GetGainWayType()
        {
            return Enums.ToEnum<GainWayType>(this.Type);
        }

        public void DoOperation()
        {
            switch (GetGainWayType())
            {
                case GainWayType.EXCHANGE:
                    God.ViewManager.OpenView(ViewKeys.EXCHANGE_VIEW);
                    break;
                case GainWayType.TREASURE_BOX:
                    God.ViewManager.OpenView(ViewKeys.TREASURE_BOX_VIEW);
                    break;
                case GainWayType.TOTEM_SECRET:
                    God.ViewManager.OpenView(ViewKeys.TOTEMSECRET_VIEW);
                    break;
            }
        }
    }
}
