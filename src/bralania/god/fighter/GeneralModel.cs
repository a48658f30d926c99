/*
 * Model for general fighters. The type is fixed to GENERAL, and star-up costs come from a Lua
 * object that is loaded once and shared by all instances. No quality-upgrade cost is given, so
 * that method returns null.
 */
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.server;
using bralania.god.battle;
using bralania.core;

namespace bralania.god.fighter
{
public class GeneralModel : GodFighterModel
{
    private static LuaObject lua = null;

    private static LuaObject GetLua()
    {
        if (GeneralModel.lua == null)
        {
            LuaClass luaClass = LuaManager.Ins.LoadLuaClass("GeneralModel");
            GeneralModel.lua = luaClass.NewObject();
        }
        return GeneralModel.lua;
    }

    public GeneralModel()
    {
    }

    public override bralania.god.basal.FighterType Type
    {
        get
        {
            return bralania.god.basal.FighterType.GENERAL;
        }
    }

    public override List<DemandResult> GetUpStarCosts(Fighter fighter)
    {
        List<DemandResult> costMap = new List<DemandResult>();
        for (int i = 0, len = this.UpStarCostAliasList.Count; i < len; i++)
        {
            // There is one Lua function per cost slot, named by item ID and slot index and given
            // the current star. Example: ItemID 12 with two aliases calls GetUpStarCostNum_12_0
            // and GetUpStarCostNum_12_1.
            int num = GeneralModel.GetLua().CallFunc<int>("GetUpStarCostNum_" + this.ItemID + "_" + i, fighter.Star);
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
