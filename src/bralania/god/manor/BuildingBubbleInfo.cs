/*
 * Holds settings for one building's bubble: a building type stored as text, start, play and
 * interval timings, a level limit and a vertical position.
 */
namespace bralania.god.manor {
    public class BuildingBubbleInfo {

        public string Type
        {
            get; set;
        }
        /// <summary>
        /// Parses Type again on every call, so a change to Type shows up in the next result.
        /// </summary>
        public BuildingType GetBuildingType ()
        {
            return Enums.ToEnum<BuildingType>(Type);
        }
        public float StartInterval
        {
            get; set;
        }
        public float PlayTime
        {
            get; set;
        }
        public float PlayInterval
        {
            get; set;
        }

        public int LimitLevel
        {
            get; set;
        }
        public float LocationY {
            get; set;
        }
        
        
        
    }
}
