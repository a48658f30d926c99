using bralania.god.basal;
using bralania.god.skill;

namespace bralania.god.fighter
{
    /// <summary>
    /// One skill of a fighter template: which skill, its pick priority in battle and the fighter
    /// quality that unlocks it.
    /// </summary>
    public class FighterSkillInfo
    {
        public string Alias { get; set; }

        public int Priority { get; set; }

        public FighterQuality Quality { get; set; }

        public int ItemID
        {
            get { return GetSkillModel().ItemID; }
        }

        public SkillModel GetSkillModel()
        {
            return DomainUtil.ItemModelOwner.GetModel<SkillModel>(this.Alias);
        }
    }
}
