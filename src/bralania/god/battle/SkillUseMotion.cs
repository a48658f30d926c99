/*
 * Turns a skill release into stage commands for the releaser and all its targets. Execute queues
 * the start and end of the release and a wait based on the action number. When the
 * release-position type needs it, it also queues a move out and a move back. Then come the attack
 * pose, unique-skill name and scaling, a global effect, then per-target effects and camera shakes.
 * Effect and shake models flagged IsOnce are queued once only, whatever the number of targets.
 */
namespace bralania.god.battle
{
    using UnityEngine;
    using System.Collections;
    using System.Collections.Generic;
    using bralania.core;
    using bralania.god.skill;
    using bralania.god.battlestage;

    public class SkillUseMotion : BattleMotion
    {
        private static Logger log = LogContext.GetLogger("SkillUseMotion");
        /// <summary>
        /// -1 marks the value as not loaded; the first Create reads ATTACK_INTERVAL from config and
        /// every later instance reuses it.
        /// </summary>
        private static int actionInterval = -1;

        private long skillID;
        private BattlerMark releaser;
        private Position aimPosition;
        private IList<BattlerMark> targetList;
        private int actionNum;

        public static SkillUseMotion Create(
            long skillID,
            BattlerMark releaser,
            Position aimPosition,
            IList<BattlerMark> targetList,
            int actionNum)
        {
            var m = new SkillUseMotion();
            m.skillID = skillID;
            m.releaser = releaser;
            m.aimPosition = aimPosition;
            m.targetList = targetList;
            m.actionNum = actionNum;
            if (actionInterval == -1)
            {
                actionInterval = God.GetPValue().GetInt("ATTACK_INTERVAL");
            }
            return m;
        }

        public BattleMotionType Type
        {
            get { return BattleMotionType.SKILL_USE; }
        }

        public int Index
        {
            get;
            set;
        }

        public void Execute(Branch branch)
        {
            var battlefield = branch.Battlefield;
            var releaser = battlefield.GetBattler(this.releaser);
            var skill = releaser.GetSkill(skillID);
            var skillModel = skill.Model;
            var targetType = skillModel.TargetPosType;

            // 释放动作、动作间隔
            {
                branch.AddCmd(
                    StageLifecycle.SKILL_RELEASE_START,
                    UseSkillStartCmd.Create(this.releaser, skillID)
                );
                branch.AddCmd(
                    StageLifecycle.SKILL_RELEASE_END,
                    UseSkillEndCmd.Create(this.releaser, skillID)
                );
                // Delays this action by one interval per earlier action. For example, an interval
                // of 500 and actionNum 3 give 1000, and actionNum 1 gives 0.
                branch.AddCmd(
                    StageLifecycle.ACTION_START,
                    TimeoutCmd.Create(actionInterval * (actionNum - 1), 0)
                );
            }
            // 释放位移
            var releasePosType = skillModel.ReleasePosType;
            if (SkillReleasePosTypes.IsNeedMove(releasePosType))
            {
                // The move out and the move back are queued together, and the return goes to the
                // avatar point of the releaser's own stage position.
                var poing = SkillReleasePosTypes.GetPoint(releasePosType, branch.Battlefield, skill, aimPosition, releaser);
                branch.AddCmd(
                    StageLifecycle.MOVE_TO_RELEASE_POINT_START,
                    MoveAvatarCmd.Create(0, this.releaser, poing, 0.15f)
                );
                float x, y;
                branch.Battlefield.PointArea.GetAvatarPoint(releaser.Camp, releaser.StagePosition, out x, out y);
                branch.AddCmd(
                    StageLifecycle.MOVE_BACK_START,
                    MoveAvatarCmd.Create(0, this.releaser, new Vector2(x, y), 0.03f)
                );
            }
            // 释放表情
            if (skillModel.AttackState != AvatarState.NONE)
            {
                branch.AddCmd(
                    StageLifecycle.ATTACK_START,
                    TriggerAvatarCmd.Create(0, 200, this.releaser, skillModel.AttackState)
                );
            }
            // 技能名字
            if (skillModel.UniqueSkill)
            {
                branch.AddCmd(
                    StageLifecycle.SKILL_RELEASE_START,
                    ShowUniqueSkillCmd.Create(0, 0, this.releaser, skillID)
                );
                branch.AddCmd(
                    StageLifecycle.SKILL_RELEASE_START,
                    ScaleAvatarCmd.Create(0, 500, this.releaser, 1.3f)
                );
                // The inverse of the 1.3 scale, so the avatar returns to its earlier size at the
                // end of the release.
                branch.AddCmd(
                    StageLifecycle.SKILL_RELEASE_END,
                    ScaleAvatarCmd.Create(0, 100, this.releaser, 1 / 1.3f)
                );
            }
            // 全局放缩
            if (skillModel.Pluviose)
            {
                var target = BattlerEffectTarget.Create(battlefield, releaser, TargetPosType.TARGET);
                var model = DomainUtil.EffectModelOwner.GetEffectModel("500111");
                branch.AddCmd(
                    StageLifecycle.SKILL_RELEASE_START,
                    ShowBattlerEffectCmd.Create(0, 300, model, target, null, null, null)
                );
            }
            // 播放初始特效数量
            var initEffectCounter = new Dictionary<string, int>();
            var t = BattlerEffectTarget.Create(battlefield, releaser, TargetPosType.TARGET);
            var targets = new BattlerEffectTarget[targetList.Count];
            for (int i = 0; i < targetList.Count; i++)
            {
                var targetMark = targetList[i];
                targets[i] = BattlerEffectTarget.Create(battlefield, battlefield.GetBattler(targetMark), targetType);
            }
            for (int i = 0; i < targets.Length; i++)
            {
                var target = targets[i];
                // Each target effect also receives its neighbours in the target list; the first
                // has no left and the last has no right.
                var left = i > 0 ? targets[i - 1] : null;
                var right = i < targetList.Count - 1 ? targets[i + 1] : null;
                foreach (var model in skillModel.GetEffectModels(skill, DomainUtil.EffectModelOwner))
                {
                    int num;
                    if (!initEffectCounter.TryGetValue(model.ID, out num))
                    {
                        num = 0;
                    }
                    // The counter is shared across all targets, so an IsOnce model is queued for
                    // the first target only and skipped afterwards.
                    if (model.IsOnce && num == 1)
                    {
                        continue;
                    }
                    branch.AddCmd(
                        StageLifecycle.ATTACK_START,
                        ShowBattlerEffectCmd.Create(model.Delay, model.Timeout, model, t, target, left, right)
                    );
                    num++;
                    initEffectCounter[model.ID] = num;
                }
            }
            // 附加抖动
            var initShakeCounter = new Dictionary<int, int>();
            // Shakes do not use the target mark; the loop only repeats non-once shakes once per
            // target.
            foreach (var mark in targetList)
            {
                foreach (var shakeModel in skillModel.GetShakeModelList(skill))
                {
                    int num;
                    if (!initShakeCounter.TryGetValue(shakeModel.ID, out num))
                    {
                        num = 0;
                    }
                    if (shakeModel.IsOnce && num == 1)
                    {
                        continue;
                    }
                    var shakeInfo = new ShakeInfo();
                    shakeInfo.NumberOfShakes = shakeModel.NumberOfShakes;
                    shakeInfo.ShakeAmount = new Vector3(shakeModel.ShakeAmountX, shakeModel.ShakeAmountY, 0);
                    shakeInfo.RotationAmount = new Vector3(shakeModel.RotationAmountX, shakeModel.RotationAmountY, shakeModel.RotationAmountZ);
                    shakeInfo.Distance = shakeModel.Distance;
                    shakeInfo.Speed = shakeModel.Speed;
                    shakeInfo.Decay = shakeModel.Decay;
                    branch.AddCmd(shakeModel.Lifecycle, ShakeCameraCmd.Create(shakeModel.Delay, 0, shakeInfo));
                    num++;
                    initShakeCounter[shakeModel.ID] = num;
                }
            }
        }
    }
}
