/*
 * Drama condition that waits for the battle stage's onWaitSelectSkillStart event with no validator
 * attached. Instances are made through Create because the constructor is private.
 */
using bralania.god.battle;
using bralania.god.battlestage;
using bralania.god.basal;
using System.Collections;

namespace bralania.god.drama
{
    /// <summary>
    /// 等待用户选择技能开始(选择技能界面弹出来）
    /// </summary>
    public class WaitSelectSkillStartDramaCriteria : DramaCriteria
    {
        private WaitSelectSkillStartDramaCriteria()
        {

        }
        public static WaitSelectSkillStartDramaCriteria Create()
        {
            WaitSelectSkillStartDramaCriteria res = new WaitSelectSkillStartDramaCriteria();
            return res;
        }
        public override IEnumerator Wait()
        {
            yield return Catcher.ForEvent<object, StageBattlefield>(God.Events.BattleStage.onWaitSelectSkillStart);
        }
    }
}
