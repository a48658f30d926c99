/*
 * Model for the lord fighter. The type is fixed to LORD, and star-up costs are computed by a
 * LordModel Lua object that is loaded on first use and shared by every instance. Quality-upgrade
 * costs are null.
 */
using System.Collections.Generic;
using bralania.god.server;
using bralania.god.basal;
using bralania.god.battle;
using bralania.core;

namespace bralania.god.fighter
{
public class LordModel : GodFighterModel
{
    private static LuaObject lua = null;

    private static LuaObject GetLua()
    {
        if (LordModel.lua == null)
        {
            LuaClass luaClass = LuaManager.Ins.LoadLuaClass("LordModel");
            LordModel.lua = luaClass.NewObject();
        }
        return LordModel.lua;
    }

    public LordModel()
    {
    }

    public override bralania.god.basal.FighterType Type
    {
        get
        {
            return bralania.god.basal.FighterType.LORD;
        }
    }

    public override List<DemandResult> GetUpStarCosts(Fighter fighter)
    {
        List<DemandResult> costMap = new List<DemandResult>();
        for (int i = 0, len = this.UpStarCostAliasList.Count; i < len; i++)
        {
            // Each alias index i has its own Lua function GetUpStarCostNum_<ItemID>_<i>, called
            // with the fighter's current star; the results keep the alias order.
            int num = LordModel.GetLua().CallFunc<int>("GetUpStarCostNum_" + this.ItemID + "_" + i, fighter.Star);
            costMap.Add(new DemandResult(this.UpStarCostAliasList[i], num));
        }
        return costMap;
    }

    public override List<DemandResult> GetUpgradeQualityCosts(Fighter fighter)
    {
        return null;
    }
}
}
