/*
 * Drama condition tied to a skill starting in battle. Wait yields a catcher for onUseSkillStart
 * whose validator passes the current battlefield, the sending battler and the skill ID to the
 * inherited Judge.
 */
using dto;
using bralania.god.battle;
using bralania.god.battlestage;
using bralania.god.basal;
using System.Collections;

namespace bralania.god.drama
{
    /// <summary>
    /// 技能开始时
    /// </summary>
    public class UseSkillStartDramaCriteria : UseSkillDramaCriteria
    {
        private UseSkillStartDramaCriteria(DramaCriteriaParam.UseSkillParam param)
            : base(param)
        {

        }
        /// <summary>
        /// Instances come only from Create, since the constructor is private.
        /// </summary>
        public static UseSkillStartDramaCriteria Create(DramaCriteriaParam.UseSkillParam param)
        {
            var res = new UseSkillStartDramaCriteria(param);
            return res;
        }
        public override IEnumerator Wait()
        {
            yield return Catcher.ForEvent<UseSkillArgs, StageBattler>(God.Events.BattleStage.onUseSkillStart).SetValidator(e =>
            {
                var battlefield = God.GetElement<BattleStage>().Battlefield;
                return Judge(battlefield, e.Sender, e.Args.SkillID);
            });
        }
    }
}
