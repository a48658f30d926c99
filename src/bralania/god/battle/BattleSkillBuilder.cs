/*
 * Turns a battle skill DTO into a working skill object, and implements the skill's combat rules.
 * Create returns only the DTO-setting interface, so callers must call SetBattleSkillDTO before
 * Build. Build looks up the skill model by item ID and pairs model buff packs with DTO success
 * values. GodBattleSkill then picks targets for Use, rolls hit, crit and block for each strike,
 * and decides the number of strikes from weighted pairs. It fires the buff packs that match a
 * release point.
 */
namespace bralania.god.battle
{
    using bralania.core;
    using bralania.god.basal;
    using bralania.god.battle.builder;
    using bralania.god.common;
    using bralania.god.skill;
    using dto;

    public class BattleSkillBuilder : BSB_SetBattleSkillDTO, Builder<BattleSkill>
    {
        private int itemID;
        private int level;
        private System.Collections.Generic.List<int> attakTimesPros;
        private System.Collections.Generic.List<BuffPackDTO> buffPackDTOList;

        public BattleSkillBuilder()
        {
        }

        /// <summary>
        /// Only copies references from the DTO; the lists are shared with it, not copied.
        /// </summary>
        Builder<BattleSkill> BSB_SetBattleSkillDTO.SetBattleSkillDTO(BattleSkillDTO v)
        {
            itemID = v.itemID;
            level = v.level;
            attakTimesPros = v.attakTimesPros;
            buffPackDTOList = v.buffPacks;
            return this;
        }

        /// <summary>
        /// Builds a new GodBattleSkill on each call from whatever the last SetBattleSkillDTO
        /// stored.
        /// </summary>
        BattleSkill Builder<BattleSkill>.Build()
        {
            var bs = new GodBattleSkill();
            bs.level = level;
            var model = DomainUtil.ItemModelOwner.GetModel<SkillModel>(itemID);
            bs.model = model;
            bs.attakTimesPros = attakTimesPros;
            bs.attrEx = SkillAttrEx.Create();
            bs.buffPackList = new System.Collections.Generic.List<BattleBuffPack>();
            // BuffPack
            if (buffPackDTOList != null)
            {
                // Packs are paired by index, up to the shorter list. For example, a model with 3
                // packs and a DTO with 2 gives 2 battle packs. A null DTO list leaves the pack
                // list empty.
                int count = UnityEngine.Mathf.Min(model.BuffPacks.Count, buffPackDTOList.Count);
                for (int i = 0; i < count; i++)
                {
                    var buffPackModel = model.BuffPacks[i];
                    var buffPackDTO = buffPackDTOList[i];
                    bs.buffPackList.Add(BattleBuffPack.Create(buffPackModel, buffPackDTO.succPro, buffPackDTO.succLevel));
                }
            }
            return bs;
        }

        public static BSB_SetBattleSkillDTO Create()
        {
            return new BattleSkillBuilder();
        }
    }

    /// <summary>
    /// Skill instance used in battle. Its members are explicit interface implementations, so they
    /// can be reached only through one of the listed interfaces.
    /// </summary>
    internal class GodBattleSkill : System.IDisposable, BasePObjectProvider, Item, BattleSkill, PObjectProvider<SkillPO>, Skill
    {
        internal int level;
        internal SkillModel model;
        internal System.Collections.Generic.List<BattleBuffPack> buffPackList;
        internal SkillAttrEx attrEx;
        internal System.Collections.Generic.List<int> attakTimesPros;
        /// <summary>
        /// Cached on first read; the model computes them once and later reads reuse that first
        /// value.
        /// </summary>
        private int? damageAdded;
        private int? damageFactor;
        private SkillPO po;

        public GodBattleSkill()
        {
        }

        int BattleSkill.TargetNum
        {
            get { return model.TargetNum; }
        }

        DamageType BattleSkill.DamageType
        {
            get { return Self.Model.DamageType; }
        }

        int BattleSkill.DamageAdded
        {
            get
            {
                if (damageAdded == null)
                {
                    damageAdded = model.CountDamageAdded(this);
                }
                return damageAdded.Value;
            }
        }

        int BattleSkill.DamageFactor
        {
            get
            {
                if (damageFactor == null)
                {
                    damageFactor = model.CountDamageFactor(this);
                }
                return damageFactor.Value;
            }
        }

        SkillFirer BattleSkill.Use(
            Battler releaser,
            Position aimPosition,
            BattleFormation releaserFormation,
            BattleFormation targetFormation,
            Battlefield battlefield)
        {
            // Target positions come from the skill range around the aim position. Totems are
            // skipped, so they are never candidates. The battler on the aim position becomes the
            // definite target; if that cell is empty or holds a totem, the definite target stays
            // null.
            var targetPoss = SkillRanges.CountTargetPostion(model.Range, aimPosition);
            var potentialBattlers = new System.Collections.Generic.List<Battler>();
            var definiteBattler = default(Battler);
            foreach (var targetPos in targetPoss)
            {
                if (targetFormation.HasBattler(targetPos))
                {
                    var battler = targetFormation.GetBattler(targetPos);
                    if (battler.FighterType == FighterType.TOTEM)
                    {
                        continue;
                    }
                    potentialBattlers.Add(battler);
                    if (targetPos == aimPosition)
                    {
                        definiteBattler = battler;
                    }
                }
            }
            var targetFilterResult = TargetFilters.Filter(model.Filter, releaser, definiteBattler, potentialBattlers, this);
            return SkillFirer.Create(this, releaser, aimPosition, targetFilterResult, releaserFormation, targetFormation, battlefield);
        }

        /// <summary>
        /// The result starts as AVOID and gets HIT, CRIT and BLOCK flags OR-ed in. Crit and block
        /// are rolled only after a hit. Any judgement listed in the model's unjudge set is skipped;
        /// for AVOID, that means the strike always hits.
        /// </summary>
        HitType BattleSkill.JudgeHit(Battler releaser, Battler target)
        {
            var ujs = model.UnjudgeHitSet;
            var hitType = HitType.AVOID;
            if (ujs.HasType(JudgeHit.AVOID))
            {
                hitType |= HitType.HIT;
            }
            else
            {
                // 命中
                int hitPr = (releaser.Hit - releaser.Hit * target.Avoid / (target.Avoid + 500))*10;
                hitPr = UnityEngine.Mathf.Clamp(hitPr,3000,10000);
                if (BattleUtil.ProJudge(hitPr))
                {
                    hitType |= HitType.HIT;
                }
            }
            // 是否命中
            if (hitType.HasHitType(HitType.HIT))
            {
                // 暴击
                if (!ujs.HasType(JudgeHit.CRIT))
                {
                    // For example, Crit 400 and Decrit 200 give (400 - 400*200/400)*10 = 2000,
                    // capped at 8000.
                    int critPr = (releaser.Crit - releaser.Crit * target.Decrit / (target.Decrit + 200))*10;
                    critPr = UnityEngine.Mathf.Clamp(critPr,0,8000);
                    if (BattleUtil.ProJudge(critPr))
                    {
                        hitType |= HitType.CRIT;
                    }
                }
                // 格挡
                if (!ujs.HasType(JudgeHit.BLOCK))
                {
                    // Block uses the target's Block against the releaser's Strike. For example,
                    // Block 300 and Strike 500 give (300 - 300*500/1000)*10 = 1500, capped at
                    // 8000.
                    int blockPr = (target.Block - target.Block * releaser.Strike / (releaser.Strike + 500))*10;
                    blockPr = UnityEngine.Mathf.Clamp(blockPr,0,8000);
                    if (BattleUtil.ProJudge(blockPr))
                    {
                        hitType |= HitType.BLOCK;
                    }
                }
            }
            return hitType;
        }

        /// <summary>
        /// A pack fires only when its release point matches and its own success judgement passes;
        /// each pack is judged on its own.
        /// </summary>
        void BattleSkill.ApplyBuffPacks(BuffReleasePoint releasePoint, SkillFirer firer, FireBout bout)
        {
            foreach (var buffPack in buffPackList)
            {
                if (buffPack.ReleasePoint == releasePoint && buffPack.JudgeSuccess(bout))
                {
                    buffPack.Apply(firer, bout);
                }
            }
        }

        /// <summary>
        /// attakTimesPros is read as pairs of threshold and strike count. The first pair whose
        /// threshold exceeds the random value wins. For example, with [3000,2,10000,3], a roll of
        /// 2500 gives 2 and a roll of 5000 gives 3. With no list or no match, the skill strikes
        /// once.
        /// </summary>
        int BattleSkill.CountAttackTimes()
        {
            if (attakTimesPros != null)
            {
                var pro = BattleUtil.RandomPro();
                for (var i = 0; i < attakTimesPros.Count; i += 2)
                {
                    if (pro < attakTimesPros[i])
                    {
                        return attakTimesPros[i + 1];
                    }
                }
            }
            return 1;
        }

        SkillAttrEx BattleSkill.AttrEx
        {
            get { return attrEx; }
        }

        int Skill.Level
        {
            get { return level; }
        }

        SkillModel Skill.Model
        {
            get { return model; }
        }

        bool Skill.Passive
        {
            get { return model.Passive; }
        }

        #region
        int Item.ItemID
        {
            get { return model.ItemID; }
        }

        long Item.ID
        {
            get { return model.ItemID; }
        }

        GodItemType Item.ItemType
        {
            get { return model.ItemType; }
        }
        #endregion

        /// <summary>
        /// Created lazily and kept until Dispose, so repeated reads return the same object.
        /// </summary>
        SkillPO PObjectProvider<SkillPO>.PObject
        {
            get
            {
                if (po == null)
                {
                    po = new SkillPO(this);
                }
                return po;
            }
        }

        PObject BasePObjectProvider.PObject
        {
            get { return ((PObjectProvider<SkillPO>)Self).PObject; }
        }

        /// <summary>
        /// Disposes every buff pack and the cached PO; the pack list is set to null afterwards.
        /// </summary>
        void System.IDisposable.Dispose()
        {
            foreach (var buffPack in buffPackList)
            {
                buffPack.Dispose();
            }
            buffPackList.Clear();
            buffPackList = null;
            if (po != null)
            {
                po.Dispose();
                po = null;
            }
        }

        /// <summary>
        /// Exposes this instance through the BattleSkill interface, so explicitly implemented
        /// members can be called from inside the class.
        /// </summary>
        private BattleSkill Self
        {
            get { return this; }
        }
    }
}
