/*
 * Turns one recorded strike of a skill into stage commands for the target. Execute resolves the
 * releaser, target and skill from the battlefield and works out a delay from the strike number. It
 * then queues an avatar reaction, a tint, the HP change, damage, block, shield or immune bubbles
 * and a vanish when HP hits zero. Last comes a hit effect running from releaser to target. Every
 * command is queued at the ATTACK_START stage.
 */
namespace bralania.god.battle
{
    using UnityEngine;
    using bralania.core;
    using bralania.god.skill;
    using bralania.god.battlestage;

    public class SkillHurtMotion : BattleMotion
    {
        private BattlerMark releaserMark;
        private BattlerMark targetMark;
        private long skillID;
        private int harm;
        private int immHarm;
        private int currHP;
        private int maxHP;
        private int oldHP;
        private HitType hitType;
        private int currAttackTimes;
        private int maxAttackTimes;
        private InjuredType injuredType;

        private SkillHurtMotion()
        {
        }

        public static SkillHurtMotion Create(
            long skillID,
            int harm,
            int immHarm,
            InjuredType injuredType,
            BattlerMark releaserMark,
            BattlerMark targetMark,
            int currHP,
            int maxHP,
            int oldHP,
            HitType hitType,
            int currAttackTimes,
            int maxAttackTimes)
        {
            var d = new SkillHurtMotion();
            d.skillID = skillID;
            d.harm = harm;
            d.immHarm = immHarm;
            d.injuredType = injuredType;
            d.releaserMark = releaserMark;
            d.targetMark = targetMark;
            d.currHP = currHP;
            d.maxHP = maxHP;
            d.oldHP = oldHP;
            d.hitType = hitType;
            d.currAttackTimes = currAttackTimes;
            d.maxAttackTimes = maxAttackTimes;
            return d;
        }

        public BattleMotionType Type
        {
            get { return BattleMotionType.SKILL_HURT; }
        }

        public int Index
        {
            get;
            set;
        }

        public void Execute(Branch branch)
        {
            var battlefield = branch.Battlefield;
            var releaser = battlefield.GetBattler(releaserMark);
            var target = battlefield.GetBattler(targetMark);
            var skill = releaser.GetSkill(skillID);
            var skillModel = skill.Model;

            var hurtDelay = skillModel.HurtDelay;
            var hurtInterval = skillModel.HurtInterval;
            // Later strikes are staggered by the skill's interval. For example, delay 200 and
            // interval 150 put the third strike at 2*150+200 = 500.
            var delay = (currAttackTimes - 1) * hurtInterval + hurtDelay;

            // 头像、数值、气泡
            {
                branch.AddCmd(
                    StageLifecycle.ATTACK_START,
                    TriggerAvatarCmd.Create(delay, 0, targetMark, AvatarState.HURT)
                );
                branch.AddCmd(
                    StageLifecycle.ATTACK_START,
                    AvatarColorCmd.Create(delay, 0, targetMark, new Color(232f / 0xff, 179f / 0xff, 156f / 0xff), 5)
                );
                branch.AddCmd(
                    StageLifecycle.ATTACK_START,
                    AlterValueCmd.Create(delay, 0, targetMark, oldHP - currHP, currHP, maxHP, AlterValueType.HP_DOWN)
                );
                // Damage bubbles appear only for positive harm, and the vanish check sits inside
                // this branch, so a strike with zero harm never queues a vanish.
                if (harm > 0)
                {
                    BubbleType bubbleType;
                    if (hitType.HasHitType(HitType.CRIT))
                    {
                        bubbleType = BubbleType.CRIT;
                    }
                    else
                    {
                        bubbleType = BubbleType.INJURED;
                    }
                    branch.AddCmd(
                        StageLifecycle.ATTACK_START,
                        BubbleCmd.Create(delay, 0, targetMark, bubbleType, harm.ToString())
                    );
                    if (currHP == 0)
                    {
                        branch.AddCmd(
                            StageLifecycle.ATTACK_START,
                            VanishCmd.Create(delay + 300, targetMark)
                        );
                    }
                }
                // A block bubble is shown for any blocked strike that the target is not immune to.
                if (injuredType != bralania.god.skill.InjuredType.IMM && hitType.HasHitType(HitType.BLOCK))
                {
                    branch.AddCmd(
                        StageLifecycle.ATTACK_START,
                        BubbleCmd.Create(delay, 0, targetMark, BubbleType.BLOCK, string.Empty)
                    );
                }
                if (injuredType == bralania.god.skill.InjuredType.SHIELD)
                {
                    branch.AddCmd(
                        StageLifecycle.ATTACK_START,
                        BubbleCmd.Create(delay, 0, targetMark, BubbleType.SHIELD, immHarm.ToString())
                    );
                }
                else if (injuredType == bralania.god.skill.InjuredType.IMM)
                {
                    branch.AddCmd(
                        StageLifecycle.ATTACK_START,
                        BubbleCmd.Create(delay, 0, targetMark, BubbleType.IMMUNE, immHarm.ToString())
                    );
                }
            }
            // 伤害特效
            {
                var releaserTarget = BattlerEffectTarget.Create(battlefield, releaser, TargetPosType.TARGET);
                var targetTarget = BattlerEffectTarget.Create(battlefield, target, TargetPosType.TARGET);
                var model = DomainUtil.EffectModelOwner.GetEffectModel("500211");
                branch.AddCmd(
                    StageLifecycle.ATTACK_START,
                    ShowBattlerEffectCmd.Create(delay, 0, model, releaserTarget, targetTarget, null, null)
                );
            }
        }
    }
}
