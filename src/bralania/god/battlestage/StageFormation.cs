using System;
using System.Collections;
using System.Collections.Generic;

using bralania.core;
using bralania.god.battle;
using bralania.god.common;

using dto;

using UnityEngine;

namespace bralania.god.battlestage 
{
    /// <summary>
    /// One wave or formation of a team. It keeps only battler IDs and resolves them through the
    /// battlefield, so the battlers themselves belong to the battlefield list.
    /// </summary>
    public class StageFormation : IDisposable
    {
        private StageFormation()
        {

        }

        public static StageFormation Create(StageBattlefield battlefield, BattleFormationDTO dto, 
            Camp camp, int index, IList<StageBattler> battlers)
        {
            StageFormation result = new StageFormation();
            result.battlefield = battlefield;
            result.camp = camp;
            result.index = index;
            // The ID is derived from the camp and the index, and it also seeds the battler IDs
            // inside this formation.
            result.id = BattleUtil.GetFormationID(camp, index);

            foreach (var battlerDTO in dto.battlerList)
            {
                var battler = StageBattler.Create(battlefield, battlerDTO, camp, result.id);

                // New battlers are added to the caller's shared list, so every battler from every
                // formation ends up in one collection.
                battlers.Add(battler);

                // If two battlers share a position, the later one takes the position map entry,
                // while both stay in battlerIDList.
                result.posBattlerIDMap[battler.Position] = battler.ID;
                result.battlerIDList.Add(battler.ID);
            }

            // The totem is an extra battler in this formation and is looked up by position like
            // the others.
            if (dto.totem != null)
            {
                var totem = StageBattler.Create(battlefield, dto.totem, camp, result.id);

                battlers.Add(totem);

                result.posBattlerIDMap[totem.Position] = totem.ID;
                result.battlerIDList.Add(totem.ID);
            }

            return result;
        }

        /// 阵型ID
        private int id;
        /// ID
        public int ID { get { return id; } }
        /// 该阵型在团队中第几阵
        private int index;
        /// 该阵型在团队中第几阵
        public int Index { get { return index; } }
        /// 属于攻方还是守方
        private Camp camp;
        /// 属于攻方还是守方
        public Camp Camp { get { return camp; } }

        /// 该阵型属于的战斗舞台
        private StageBattlefield battlefield;

        /// 位置-英雄ID映射
        private Dictionary<Position, int> posBattlerIDMap = new Dictionary<Position,int>();

        /// 子角色ID列表
        private List<int> battlerIDList = new List<int>();

        public StageBattler GetBattler(Position position)
        {
            if (HasBattler(position))
            {
                var battlerID = posBattlerIDMap[position];
                return battlefield.GetBattler(battlerID);
            }
            else
            {
                return null;
            }
        }

        public StageBattler GetBattler(int row, int col)
        {
            return GetBattler(Position.Get(row, col));
        }

        public bool HasBattler(Position position)
        {
            return posBattlerIDMap.ContainsKey(position);
        }

        public bool HasBattler(int row, int col)
        {
            return HasBattler(Position.Get(row, col));
        }

        /// <summary>
        /// Appends to the given list without clearing it, so callers can reuse a buffer. Entries
        /// can be null if the battlefield has no battler for an ID.
        /// </summary>
        public IList<StageBattler> GetBattlerList(IList<StageBattler> result = null)
        {
            if (result == null) result = new List<StageBattler>();

            foreach (var battlerID in battlerIDList)
            {
                result.Add(battlefield.GetBattler(battlerID));
            }

            return result;
        }

        #region IDisposable接口实现

        public void Dispose()
        {
            battlefield = null;
            posBattlerIDMap.Clear();
            posBattlerIDMap = null;

            battlerIDList.Clear();
            battlerIDList = null;
        }

        #endregion
    }
}
