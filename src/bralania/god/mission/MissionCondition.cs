using dto;

namespace bralania.god.mission
{
    /// <summary>
    /// 任务条件: how far the player is (CurrentNum) towards the expected count (ExpectNum).
    /// </summary>
    public class MissionCondition
    {
        public int ID { get; set; }

        public int CurrentNum { get; set; }

        public int ExpectNum { get; set; }

        public static MissionCondition Create(MissionConditionDTO dto)
        {
            MissionCondition condition = new MissionCondition();
            condition.ID = dto.id;
            condition.CurrentNum = dto.current;
            condition.ExpectNum = dto.expect;
            return condition;
        }
    }
}
