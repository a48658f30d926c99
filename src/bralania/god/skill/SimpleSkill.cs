using System.Collections.Generic;
using bralania.god.basal;
using dto;

namespace bralania.god.skill
{
    /// <summary>
    /// A skill a fighter owns, as the panels show it: its model, its level (0 while locked), the
    /// hero level and the coin the next level needs.
    /// </summary>
    public class SimpleSkill
    {
        private int itemID;
        private SkillModel model;

        private SimpleSkill()
        {
        }

        public static SimpleSkill Create(SkillDTO dto)
        {
            var skill = new SimpleSkill();
            skill.itemID = dto.itemID;
            skill.Level = dto.level;
            return skill;
        }

        public int ItemID
        {
            get { return itemID; }
        }

        public int Level { get; set; }

        public SkillModel Model
        {
            get
            {
                if (model == null)
                {
                    model = DomainUtil.GetModel<SkillModel>(itemID);
                }
                return model;
            }
        }

        public string Name
        {
            get { return Model.Name; }
        }

        public string UnlockDesc
        {
            get { return Model.UnlockDesc; }
        }

        /// <summary>
        /// The effect text of the current level; a locked skill shows that of level 1.
        /// </summary>
        public string Desc
        {
            get { return Model.GetEffectDesc(Level > 0 ? Level : 1); }
        }

        /// <summary>
        /// The bubble texts of the current level, one a line.
        /// </summary>
        public IList<string> BubbleDesc
        {
            get
            {
                string text = Model.GetBubbleDesc(Level);
                return string.IsNullOrEmpty(text) ? new string[0] : text.Split('\n');
            }
        }

        public FighterQuality Quality
        {
            get
            {
                GodSkillModel godModel = Model as GodSkillModel;
                return godModel != null ? godModel.GetQuality() : FighterQuality.WHITE;
            }
        }

        public bool Showed
        {
            get
            {
                GodSkillModel godModel = Model as GodSkillModel;
                return godModel == null || godModel.Showed;
            }
        }

        /// <summary>
        /// The hero level the next skill level needs.
        /// </summary>
        public int GetSatisfyLevel()
        {
            return Model.GetSatisfyLevel(Level + 1);
        }

        /// <summary>
        /// The coin cost of the next level, or null when it has none.
        /// </summary>
        public DemandResult UpgradeCoinCost
        {
            get
            {
                foreach (DemandResult cost in Model.GetUpgradeCosts(Level + 1))
                {
                    return cost;
                }
                return null;
            }
        }
    }
}
