using System.Collections.Generic;
using bralania.god.basal;
using LitJson;

namespace bralania.god.manor {
    /// <summary>
    /// The bubble of each building type, read from BuildingBubbleInfoConfig when the owner is
    /// made (ManorConfig registers it while the configs load).
    /// </summary>
    public class BuildingBubbleInfoOwner {

        private readonly Dictionary<BuildingType, BuildingBubbleInfo> infoMap = new Dictionary<BuildingType, BuildingBubbleInfo>();

        public BuildingBubbleInfoOwner ()
        {
            string text = God.GetConfigText("BuildingBubbleInfoConfig");
            ModelPackage<BuildingBubbleInfo> modelPackage = JsonMapper.ToObject<ModelPackage<BuildingBubbleInfo>>(text);
            foreach (BuildingBubbleInfo info in modelPackage.ModelList)
            {
                infoMap[info.GetBuildingType()] = info;
            }
        }

        public bool HasBubbleInfo (BuildingType type)
        {
            return infoMap.ContainsKey(type);
        }

        public BuildingBubbleInfo GetBubbleInfo (BuildingType type)
        {
            return infoMap[type];
        }
    }
}
