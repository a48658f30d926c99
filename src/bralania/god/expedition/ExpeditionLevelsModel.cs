/*
 * Config item model for one expedition level, holding its name, description, map position and the
 * award aliases with their amounts. The award list is built lazily on the first call and cached.
 * While it is built, the first amount is replaced by a coin count that a shared Lua object
 * computes from the player's current level. The Lua object is static, so it is loaded once for all
 * levels.
 */
using bralania.core;
using bralania.god.basal;
using System.Collections.Generic;
using UnityEngine;
namespace bralania.god.expedition
{
	public class ExpeditionLevelsModel : ItemModel
	{
		private List<Award> awardList;

		private static LuaObject lua;

		public ExpeditionLevelsModel()
		{
		}

		public int ItemID { get; set; }

		public string Alias { get; set; }

		public GodItemType ItemType
		{
			get
			{
				return GodItemType.EXPEDITION_LEVELS;
			}
		}

		public string Name { get; set; }

		public string Desc { get; set; }

		public int PosX { get; set; }

		public int PosY { get; set; }

		public Vector2 GetPosition()
		{
			return new Vector2 (PosX, PosY);
		}

		public List<string> GainAwardAliasList { get; set; }

		public List<int> GainAwardNumList { get; set; }

		public List<Award> GetAwardList()
		{
			if (this.awardList == null)
			{
				this.awardList = new List<Award>();
				// The coin amount uses the player level at the time the list is first built. Later
				// level changes do not alter the cached awards.
				if (GainAwardNumList.Count > 0)
				{
					GainAwardNumList[0] = GetCoinNum(DomainUtil.Player.Level);
				}
				// Aliases and amounts are paired by index, so GainAwardNumList must be at least as
				// long as GainAwardAliasList.
				for (int i = 0; i < this.GainAwardAliasList.Count; i++)
				{
					Award award = new Award(this.GainAwardAliasList[i], this.GainAwardNumList[i]);
					this.awardList.Add(award);
				}
			}
			return this.awardList;
		}

		public int GetCoinNum(int level)
		{
			LuaObject lua = GetLua();
			// The Lua function name carries the item id, so ItemID 3 calls GetCoinNum_3 with the
			// level.
			int coinNum = lua.CallFunc<int>("GetCoinNum_" + ItemID, level);
			return coinNum;
		}

		private static LuaObject GetLua()
		{
			if (ExpeditionLevelsModel.lua == null)
			{
				LuaClass luaClass = LuaManager.Ins.LoadLuaClass("ExpLevelsAwardModel");
				lua = luaClass.NewObject();
			}
			return ExpeditionLevelsModel.lua;
		}
	}
}
