/*
 * Growth item model whose level curve lives in Lua: per-item functions give the experience needed
 * at a level and the level cap for a player level.
 */
using bralania.god.server;
using bralania.god.basal;
using bralania.god.battle;
using bralania.core;
using bralania.god.main;
using bralania.god.skill;
using bralania.god;

namespace bralania.god.fighter
{
public class GrowthModel : ItemModel
{
    private static LuaObject lua = null;

    /// <summary>
    /// Loads the GrowthModel Lua class on first use and keeps one object for all instances.
    /// </summary>
    private static LuaObject GetLua()
    {
        if (GrowthModel.lua == null)
        {
            LuaClass luaClass = LuaManager.Ins.LoadLuaClass("GrowthModel");
            GrowthModel.lua = luaClass.NewObject();
        }
        return GrowthModel.lua;
    }

    public GrowthModel()
    {
    }

    public int ItemID
    {
        get;
        set;
    }

    public string Alias
    {
        get;
        set;
    }

    public GodItemType ItemType
    {
        get
        {
            return GodItemType.GROWTH;
        }
    }

    public string Name
    {
        get;
        set;
    }

    public string Desc
    {
        get;
        set;
    }

    public long GetMaxExp(int level)
    {
        // Calls the function named after the item ID, e.g. GetMaxExp_7 for ItemID 7.
        return GrowthModel.GetLua().CallFunc<long>("GetMaxExp_" + this.ItemID, level);
    }

    public int GetTopLevel(int playerLevel)
    {
        return GrowthModel.GetLua().CallFunc<int>("GetTopLevel_" + this.ItemID, playerLevel);
    }
}
}
