/*
 * Buff with no handlers or settings of its own. SubInit does nothing, so all behaviour comes from
 * GodBattleBuff.
 */
namespace bralania.god.battle {
    using bralania.core;
    using bralania.god.skill;
    using UnityEngine;
 
    /// <summary>
    /// 简单状态
    /// </summary>
    class SimpleBuff : GodBattleBuff {
        protected override void SubInit() {
        }
    }
}
