/*
 * Describes the totem fighter type, whose upgrade costs come from Lua. Cost aliases come from the
 * inherited alias lists, and each amount comes from a Lua function named from the item ID and the
 * alias index. One Lua object is shared by all instances.
 */
using System.Collections.Generic;
using UnityEngine;
using bralania.god;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.skill;
using bralania.core;

namespace bralania.god.fighter
{
    public class TotemModel : GodFighterModel
    {
        /// <summary>
        /// Created by the first GetLua call and reused by every TotemModel after that.
        /// </summary>
        private static LuaObject lua;

        public TotemModel()
        {

        }

        public override FighterType Type
        {
            get { return FighterType.TOTEM; }
        }

        private List<DemandResult> upStarCosts;
        public override List<DemandResult> GetUpStarCosts(Fighter fighter)
        {
            List<DemandResult> resultList = new List<DemandResult>();
            for(int i=0; i<this.UpStarCostAliasList.Count; i++)
            {
                // For item 7 and index 1 this calls "GetUpStarCostNum_7_1" with the fighter's
                // star; every alias gets an entry, even with an amount of zero.
                int num = GetLua().CallFunc<int>("GetUpStarCostNum_" + this.ItemID + "_" + i, fighter.Star);
                resultList.Add(new DemandResult(this.UpStarCostAliasList[i], num));
            }
            return resultList;
        }

        private List<DemandResult> upQualityCosts;
        public override List<DemandResult> GetUpgradeQualityCosts(Fighter fighter)
        {
            List<DemandResult> resultList = new List<DemandResult>();
            for(int i=0; i<this.UpgradeQualityCostAliasList.Count; i++)
            {
                // Passes the quality's name, and unlike star costs, amounts of zero or less are
                // left out.
                int num = GetLua().CallFunc<int>("GetUpQualityCostNum_" + this.ItemID + "_" + i, fighter.Quality.GetName());
                if(num > 0)
                {
                    resultList.Add(new DemandResult(this.UpgradeQualityCostAliasList[i], num));
                }
            }
            return resultList;
        }

        private static LuaObject GetLua()
        {
            if (lua == null)
            {
                LuaClass luaClass = LuaManager.Ins.LoadLuaClass("TotemModel");
                lua = luaClass.NewObject();
            }
            return lua;
        }
    }
}
