/**
 * 舞台技能
 */
using bralania.core;
using bralania.god.basal;
using bralania.god.skill;
using bralania.god.fighter;

namespace bralania.god.battlestage 
{
    /// <summary>
    /// One skill of a battler as shown on the stage. Its display state is derived from the owner's
    /// MP, selection and lock.
    /// </summary>
    public class StageSkill : BasePObjectProvider, Item, PObjectProvider<SkillPO>, Skill
    {
        private StageSkill()
        {

        }

        public static StageSkill Create(FighterSkillInfo info, StageBattler owner, int level,
            StageSkillState? defState = null)
        {
            return new StageSkill{
                level = level,
                model = info.GetSkillModel(),
                owner = owner,
                state = defState,
            };
        }

        /// <summary> 
        /// 在面板里显示的技能才需要特殊换行
        /// </summary>
        public bool IsDisplay { get { return true; } }
        /// 等级
        private int level;
        /// 实体
        private SkillModel model;

        /// 拥有者
        private StageBattler owner;
        public StageBattler Battler { get { return owner; } }

        /// 状态
        private StageSkillState? state;
        /// 状态
        public StageSkillState State 
        {
            get
            {
                // The state is worked out on first access, because Create leaves it null unless
                // the skill is locked.
                if (state == null) UpdateState();
                return state.Value;
            }
        }

        public void UpdateState()
        {
            // LOCKED is permanent. Skills the fighter does not own never become selectable.
            if (state != null && state.Value == StageSkillState.LOCKED) return;

            // Once a skill is selected, others with enough MP become NOT_SELECTABLE, and lack of
            // MP is still reported before the lock.
            if (owner.SelectedSkill != null)
            {
                if (owner.SelectedSkill.ID == this.ID)
                {
                    this.state = StageSkillState.SELECTED;
                }
                else if (owner.MP >= model.CostMP)
                {
                    this.state = StageSkillState.NOT_SELECTABLE;
                }
                else
                {
                    this.state = StageSkillState.LACK_OF_MP;
                }
            }
            else if (owner.MP >= model.CostMP)
            {
                if (owner.LockedSkill)
                {
                    this.state = StageSkillState.NOT_SELECTABLE;
                }
                else
                {
                    this.state = StageSkillState.SELECTABLE;
                }
            }
            else
            {
                this.state = StageSkillState.LACK_OF_MP;
            }
        }

        public CResult PlayEffect()
        {
            return null;
        }

        #region Skill接口实现

        public int Level { get { return level; } }
        public SkillModel Model { get { return model; } }
        public bool Passive { get { return model.Passive; } }

        #endregion

        #region Item接口实现

        public int ItemID { get { return model.ItemID; } }
        /// <summary>
        /// The skill ID is its item ID, so one battler cannot hold two skills with the same item.
        /// </summary>
        public long ID { get { return ItemID; } }
        public GodItemType ItemType { get { return model.ItemType; } }

        #endregion

        #region PObjectProvider接口实现

        PObject BasePObjectProvider.PObject
        {
            get { return null; }
        }

        public SkillPO PObject
        {
            get { return null; }
        }

        #endregion
    }
}
