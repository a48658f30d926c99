using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.mission
{
    /// <summary>
    /// Answers the mission models of one mission type out of the MISSION item models.
    /// </summary>
    public class MissionModelOwner
    {
        public MissionModelOwner()
        {
        }

        /// <summary>
        /// A new list on each call, in config order.
        /// </summary>
        public List<MissionModel> GetModelList(MissionType type)
        {
            List<MissionModel> list = new List<MissionModel>();
            foreach (MissionModel model in DomainUtil.ItemModelOwner.getModelList<MissionModel>(GodItemType.MISSION))
            {
                if (model.GetMissionType().Equals(type))
                {
                    list.Add(model);
                }
            }
            return list;
        }
    }
}
