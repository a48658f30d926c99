/**
 * Buff类（BuffMark的逻辑状态实例）
 */
using System;
using System.Collections.Generic;

using bralania.core;
using bralania.god.common;
using bralania.god.skill;
using bralania.god.battle;

using dto;

namespace bralania.god.battlestage 
{
    /// <summary>
    /// The stage-side state of one BuffMark. It loads the buff's effects on the battler when added
    /// and unloads the same effects when removed.
    /// </summary>
    public class StageBuff : IDisposable
    {
        private StageBuff()
        {

        }

        public static StageBuff Create(BuffMark buffMark, StageSkill skill)
        {
            var result = new StageBuff();
            
            result.model = buffMark.Model;
            result.mark = buffMark;
            // The effect list is fixed at creation, so the models OnRemoved unloads are the same
            // ones OnAdded loaded, and the reference counts stay balanced.
            result.effectModelList = result.model.GetEffectModels(skill, DomainUtil.EffectModelOwner);

            return result;
        }

        #region 属性

        public BuffMark Mark { get { return mark; } }
        public BuffModel Model { get { return model; } }

        #endregion

        #region 方法

        /// <summary>
        /// 当BuffMark添加时
        /// </summary>
        public void OnAdded(StageBattler battler)
        {
            foreach (var effectModel in effectModelList)
            {
                // Each effect loads in its own fiber, so they do not finish in order.
                God.RunFiber(battler.LoadEffect(effectModel));
            }
        }

        /// <summary>
        /// 当BuffMark移除时
        /// </summary>
        public void OnRemoved(StageBattler battler)
        {
            foreach (var effectModel in effectModelList)
            {
                battler.UnloadEffect(effectModel);
            }
        }

        #endregion

        #region IDisposable接口实现

        public void Dispose()
        {
            // OnAdded or OnRemoved after Dispose throws.
            effectModelList = null;
        }

        #endregion

        private BuffModel model;
        private BuffMark mark;
        
        private StageSkill skill;

        private IList<EffectModel> effectModelList;
    }
}
