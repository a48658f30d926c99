using System.Collections.Generic;
using bralania.god.basal;
using dto;

namespace bralania.god.mission
{
    /// <summary>
    /// 任务: a mission the player holds, its state and conditions as the server last sent them.
    /// Everything else is read from its MissionModel.
    /// </summary>
    public class Mission
    {
        private readonly List<MissionCondition> conditionList = new List<MissionCondition>();

        private Mission()
        {
        }

        /// <summary>
        /// Built from an alteration that carries the whole mission.
        /// </summary>
        public static Mission Create(MissionAlterDTO dto)
        {
            Mission mission = new Mission();
            mission.ItemID = dto.mission.itemID;
            mission.SetMission(dto.mission);
            return mission;
        }

        public int ItemID { get; private set; }

        public MissionState MissionState { get; private set; }

        /// <summary>
        /// 过期时间 (server time, ms); 0 means the mission never expires.
        /// </summary>
        public long OverdueTime { get; private set; }

        public MissionModel Model
        {
            get { return DomainUtil.ItemModelOwner.GetModel<MissionModel>(ItemID); }
        }

        public MissionType MissionType
        {
            get { return Model.GetMissionType(); }
        }

        public int Priority
        {
            get { return Model.Priority; }
        }

        public AwardPack AwardPack
        {
            get { return Model.GetAwardPack(); }
        }

        public bool Accepted
        {
            get { return MissionState.ACCEPTED.Equals(MissionState); }
        }

        public bool Finished
        {
            get { return MissionState.FINISHED.Equals(MissionState); }
        }

        public bool Rewarded
        {
            get { return MissionState.REWARDED.Equals(MissionState); }
        }

        public bool IsOverdue()
        {
            return OverdueTime > 0 && GodClock.GetServerTime() > OverdueTime;
        }

        /// <summary>
        /// Null when the mission has no condition.
        /// </summary>
        public MissionCondition GetFirstCondition()
        {
            return conditionList.Count > 0 ? conditionList[0] : null;
        }

        /// <summary>
        /// Takes the state of the alteration, and the conditions when it carries the whole
        /// mission. Tells whether the state or any condition changed.
        /// </summary>
        public bool Update(MissionAlterDTO dto)
        {
            MissionState oldState = MissionState;
            bool conditionChanged = false;
            if (null != dto.mission)
            {
                conditionChanged = SetMission(dto.mission);
            }
            MissionState = (MissionState)dto.missionState;
            return conditionChanged || !oldState.Equals(MissionState);
        }

        private bool SetMission(MissionDTO dto)
        {
            bool changed = false;
            MissionState = (MissionState)dto.missionState;
            OverdueTime = dto.overdueTime;
            List<MissionCondition> newList = new List<MissionCondition>();
            if (null != dto.conditions)
            {
                foreach (MissionConditionDTO conditionDTO in dto.conditions)
                {
                    newList.Add(MissionCondition.Create(conditionDTO));
                }
            }
            if (newList.Count != conditionList.Count)
            {
                changed = true;
            }
            else
            {
                for (int i = 0; i < newList.Count; i++)
                {
                    if (newList[i].CurrentNum != conditionList[i].CurrentNum || newList[i].ExpectNum != conditionList[i].ExpectNum)
                    {
                        changed = true;
                    }
                }
            }
            conditionList.Clear();
            conditionList.AddRange(newList);
            return changed;
        }
    }
}
