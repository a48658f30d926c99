/*
 * Arguments before a skill is used; ChangeAttackTimesAddition lets a listener replace the extra
 * number of attacks.
 */
using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    public interface WillUseSkillArgs 
        : BattlerEventArgs
        , _Skill
        , _AttackTimesAddition
    {
        /// <summary>
        /// 改变攻击次数增量
        /// </summary>
        /// <param name="attackTimesAddition"></param>
        void ChangeAttackTimesAddition(int attackTimesAddition);
    }
}
