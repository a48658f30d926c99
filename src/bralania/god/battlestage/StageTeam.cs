using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

using bralania.core;
using bralania.god.battle;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.module.fighter;

using dto;

namespace bralania.god.battlestage 
{
    /// <summary>
    /// One side of the battle. It owns the ordered formation IDs, steps through them wave by wave,
    /// and has an optional monster-team model for BGM triggers.
    /// </summary>
    public class StageTeam : IDisposable
    {
        private StageTeam()
        {

        }

        public static StageTeam Create(StageBattlefield battlefield, BattleTeamDTO dto, 
            IList<StageFormation> formations, IList<StageBattler> battlers)
        {
            var result = new StageTeam();
            result.battlefield = battlefield;
            result.camp = (Camp)dto.camp;

            int index = 0;
            foreach (var formationDTO in dto.formationList)
            {
                // Formation indexes start at 0 in DTO order and feed into the formation IDs.
                var formation = StageFormation.Create(battlefield, formationDTO, result.camp, index++, battlers);
                formations.Add(formation);
                result.formationIDList.Add(formation.ID);
            }

            // Only teams with a registered model get one. Teams without one never trigger a BGM
            // change.
            if (DomainUtil.ItemModelOwner.HasModel(dto.teamID))
                result.model = DomainUtil.GetModel<MonsterTeamModel>(dto.teamID);

            return result;
        }

        /// 攻方还是守方
        private Camp camp;
        public Camp Camp { get { return camp; } }

        /// 怪物团队模型
        private MonsterTeamModel model;

        /// 该团队所属的战斗舞台
        private StageBattlefield battlefield;

        /// 所有阵型ID;
        private List<int> formationIDList = new List<int>();

        /// 当前阵容ID
        private int currFormationID = -1;
        public int CurrFormationID { get { return currFormationID; } }

        /// 当前阵容位置
        private int currIndex = -1;

        /// 指定波数是否触发换BGM
        public bool HasBGMTrigger(int waveNum){
            if (model != null) {
                return model.HasBGMTrigger(waveNum);
            }

            return false;
        }


        /// 下一档阵型
        public void NextFormation()
        {
            // No bounds check. Calling this after the last formation throws.
            currIndex++;
            currFormationID = formationIDList[currIndex];
        }

        #region IDisposable接口实现

        public void Dispose()
        {
            battlefield = null;
            formationIDList = null;
        }

        #endregion
    }
}
