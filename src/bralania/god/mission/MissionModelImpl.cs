/*
 * Mission template mapped from config text. Most getters return a stored flag unchanged. The type
 * getters parse stored enum names, and GetAwardPack zips the award alias and number lists into
 * awards. Mission objects read their type, priority and awards through this model by item ID.
 */
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.mission
{
    /// <summary>
    /// 任务模型, read from the mission config texts. Type, OperationType and SpecialType are enum
    /// names; the awards come as parallel alias and number lists.
    /// </summary>
    public class MissionModelImpl : ItemModel, MissionModel
    {
        public int ItemID { get; set; }

        public string Alias { get; set; }

        public string Name { get; set; }

        public string Desc { get; set; }

        public string Type { get; set; }

        public bool AutoAccept { get; set; }

        public int AcceptLevel { get; set; }

        public bool Abandon { get; set; }

        public bool SubmitImmediate { get; set; }

        public bool FinishImmediate { get; set; }

        public int ProviderNPC { get; set; }

        public int SubmitNPC { get; set; }

        public List<string> AwardAliasList { get; set; }

        public List<int> AwardNumList { get; set; }

        public string OperationType { get; set; }

        public List<string> OperationParam { get; set; }

        public string SpecialType { get; set; }

        public int IconID { get; set; }

        public int Priority { get; set; }

        public bool Show { get; set; }

        /// <summary>
        /// Explicit implementation, so the item type is visible only through the ItemModel
        /// interface.
        /// </summary>
        GodItemType ItemModel.ItemType
        {
            get { return GodItemType.MISSION; }
        }

        public MissionType GetMissionType()
        {
            // Parses the stored Type name on every call; MissionModelOwner uses this to pick out
            // the models of one type.
            return Enums.ToEnum<MissionType>(Type);
        }

        public bool IsAutoAccept()
        {
            return AutoAccept;
        }

        public bool CanAbandon()
        {
            return Abandon;
        }

        public bool CanSubmitImmediate()
        {
            return SubmitImmediate;
        }

        public bool CanFinishImmediate()
        {
            return FinishImmediate;
        }

        public AwardPack GetAwardPack()
        {
            List<Award> list = new List<Award>();
            if (null != AwardAliasList)
            {
                // Awards pair by index, so AwardNumList needs at least as many entries as
                // AwardAliasList. With no aliases the result is an empty pack.
                for (int i = 0; i < AwardAliasList.Count; i++)
                {
                    list.Add(new Award(AwardAliasList[i], AwardNumList[i]));
                }
            }
            // A new pack is built on every call.
            return new AwardPack(list);
        }

        /// <summary>
        /// A missing value, or the literal "null", means no operation (EMPTY), as for activity
        /// switches.
        /// </summary>
        public MissionOperationType GetMissionOperationType()
        {
            // The empty and "null" cases are checked first, so they never reach the enum parse.
            if (string.IsNullOrEmpty(OperationType) || OperationType.Equals("null"))
            {
                return MissionOperationType.EMPTY;
            }
            return Enums.ToEnum<MissionOperationType>(OperationType);
        }

        public bool HasOperation()
        {
            // False when GetMissionOperationType answers EMPTY, which includes a missing or "null"
            // OperationType.
            return !MissionOperationType.EMPTY.Equals(GetMissionOperationType());
        }

        public MissionSpecialType GetMissionSpecialType()
        {
            // Unlike the operation type, an empty or "null" SpecialType has no special case and
            // goes straight to the enum parse.
            return Enums.ToEnum<MissionSpecialType>(SpecialType);
        }

        public bool CanShow()
        {
            return Show;
        }
    }
}
