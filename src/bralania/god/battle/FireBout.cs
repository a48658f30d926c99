/*
 * Runs one skill firing against one target, over one or more strikes. Attack loops up to
 * maxAttackTimes. Each pass judges the hit, lets the releaser adjust it, and applies self harm,
 * target harm and cures when the hit type calls for it. It stops early once the target is dead.
 * Damage and cure values are worked out on demand from the skill model. FireBoutPO exposes the
 * bout's current numbers as a read-only view.
 */
namespace bralania.god.battle
{
    using UnityEngine;
    using bralania.core;
    using bralania.god.skill;
    using bralania.god.basal;

    public class FireBout : BasePObjectProvider, PObjectProvider<FireBout.FireBoutPO>
    {
        private SkillFirer firer;
        private Battler target;
        /// <summary>
        /// Undefined until the first strike of Attack; reading HitType before that throws.
        /// </summary>
        private HitType? hitType;
        private DamageCounter damageCounter;
        private int? cure;
        /// <summary>
        /// currHarm holds the harm actually dealt by the latest strike; totalHarm adds it up across
        /// all strikes of this bout.
        /// </summary>
        private int currHarm;
        private int totalHarm;
        private int currAttackTimes;
        private int maxAttackTimes;

        private FireBoutPO po;

        private FireBout()
        {
        }

        FireBoutPO PObjectProvider<FireBoutPO>.PObject
        {
            get
            {
                if (po == null)
                {
                    po = new FireBoutPO(this);
                }
                return po;
            }
        }

        PObject BasePObjectProvider.PObject
        {
            get { return ((PObjectProvider<FireBoutPO>)this).PObject; }
        }

        public static FireBout Create(
            SkillFirer firer,
            Battler target,
            int maxAttackTimes)
        {
            var b = new FireBout();
            b.firer = firer;
            b.target = target;
            b.maxAttackTimes = maxAttackTimes;
            return b;
        }

        public Battler Target
        {
            get { return target; }
        }

        public HitType HitType
        {
            get
            {
                if (hitType == null)
                {
                    throw new System.NullReferenceException("HitType 未定义!!");
                }
                return hitType.Value;
            }
        }

        public Camp ReleaserCamp
        {
            get { return firer.ReleaserCamp; }
        }

        public Camp TargetCamp
        {
            get { return firer.TargetCamp; }
        }

        /// <summary>
        /// The damage counter is built once, but every read re-runs CountDamage with the current
        /// hit type and the releaser's adjustment, so the value follows the strike being processed.
        /// </summary>
        public int Damage
        {
            get
            {
                if (damageCounter == null)
                {
                    damageCounter = CurrSkillModel.CountDamage(firer, this);
                }
                int harm = damageCounter.CountDamage(HitType);
                harm = Releaser.AfterCountDamage(firer, this, harm);
                return harm;
            }
        }

        /// <summary>
        /// Computed on first read and cached for the rest of the bout, unlike Damage.
        /// </summary>
        public int Cure
        {
            get
            {
                if (cure == null)
                {
                    cure = CurrSkillModel.CountCure(firer, this);
                }
                return cure.Value;
            }
        }

        public int CurrHarm
        {
            get { return currHarm; }
        }

        public int TotleHarm
        {
            get { return totalHarm; }
        }

        public int CurrAttackTimes
        {
            get { return currAttackTimes; }
        }

        public int MaxAttackTimes
        {
            get { return maxAttackTimes; }
        }

        public bool FirstAttack
        {
            get { return currAttackTimes == 1; }
        }

        public bool LastAttack
        {
            get { return currAttackTimes == maxAttackTimes; }
        }

        private BattleSkill CurrSkill
        {
            get { return firer.Skill; }
        }

        private SkillModel CurrSkillModel
        {
            get { return CurrSkill.Model as SkillModel; }
        }

        private Battler Releaser
        {
            get { return firer.Releaser; }
        }

        public bool Attackable
        {
            get { return target.Live; }
        }

        #region method
        /// <summary>
        /// The count is raised before the judging, so FirstAttack and LastAttack are true during
        /// the first and last strike. The judged hit type is stored first so that HitType is
        /// defined when BeforeHit receives this bout; what BeforeHit returns becomes the hit type.
        /// Once the count reaches the maximum, a further call does nothing.
        /// </summary>
        public void Attack()
        {
            while (currAttackTimes < maxAttackTimes)
            {
                ++currAttackTimes;
                hitType = CurrSkill.JudgeHit(firer.Releaser, target);
                hitType = Releaser.BeforeHit(firer, this);
                if (HitType.NeedHit())
                {
                    DoAttack();
                }
                Releaser.AfterHit(firer, this);
                if (!Attackable)
                {
                    break;
                }
            }
        }

        public void ApplyBuffPacks(BuffReleasePoint releasePoint)
        {
            CurrSkill.ApplyBuffPacks(releasePoint, firer, this);
        }

        /// <summary>
        /// Effects run in a fixed order: self harm, target harm, target cure, self cure. A strike
        /// that kills the target still runs the later steps.
        /// </summary>
        private void DoAttack()
        {
            // 释放者受伤
            if (CurrSkillModel.HasSelfHarm())
            {
                var selfHarm = CurrSkillModel.CountSelfHarm(firer, this);
                Releaser.Injured(selfHarm, firer, this);
            }
            // 目标受伤
            if (CurrSkillModel.HasTargetHarm())
            {
                currHarm = CurrSkillModel.CountTargetHarm(firer, this);
                // Keeps the value returned by Injured rather than the computed harm, so the totals
                // reflect what the target took.
                currHarm = target.Injured(currHarm, firer, this);
                totalHarm += currHarm;
            }
            // 目标治疗
            if (CurrSkillModel.HasTargetCure())
            {
                int targetCureDamage = CurrSkillModel.CountTargetCure(firer, this);
                target.Cured(targetCureDamage, firer, this);
            }
            // 释放者治疗
            if (CurrSkillModel.HasSelfCure())
            {
                int selfCureDamage = CurrSkillModel.CountSelfCure(firer, this);
                Releaser.Cured(selfCureDamage, firer, this);
            }
        }
        #endregion

        /// <summary>
        /// Every property reads through to the bout at call time; after Dispose the reference is
        /// gone.
        /// </summary>
        public class FireBoutPO : System.IDisposable, PObject
        {
            private FireBout fireBout;

            public FireBoutPO(FireBout fireBout)
            {
                this.fireBout = fireBout;
            }

            public int damage
            {
                get { return fireBout.Damage; }
            }

            public BattlerPO target
            {
                get { return ((PObjectProvider<BattlerPO>)fireBout.Target).PObject; }
            }

            public int cure
            {
                get { return fireBout.Cure; }
            }

            public int currHarm
            {
                get { return fireBout.CurrHarm; }
            }

            public int totleHarm
            {
                get { return fireBout.TotleHarm; }
            }

            public int currAttackTimes
            {
                get { return fireBout.CurrAttackTimes; }
            }

            public int maxAttackTimes
            {
                get { return fireBout.MaxAttackTimes; }
            }

            public void Dispose()
            {
                fireBout = null;
            }
        }
    }
}
