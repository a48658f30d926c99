/*
 * Keeps the client's expedition progress: a map of regular levels and a map of challenge levels,
 * both keyed by TeamID, plus reset, revive and award data. Update methods insert or replace
 * entries by TeamID. Each list getter builds a fresh list from a map, sorted by ascending Node.
 * Methods that index the sorted list several times therefore rebuild it on each access. Whether
 * the player can still challenge and how many revives remain both come from the first lord's fight
 * status for the expedition formation.
 */
using bralania.god.basal;
using bralania.god.fighter;
using System;
using System.Collections.Generic;
using UnityEngine;
namespace bralania.god.expedition
{
	class ExpeditionOwner
	{
		/// <summary>
		/// Regular levels, keyed by TeamID; an update with an existing TeamID replaces the stored
		/// object.
		/// </summary>
		private Dictionary<long, ExpeditionLevelInfo> expeditionLevelsMap;

		private Dictionary<long, ExpeditionChallangeLevelInfo> expeditionChallangeLevelMap;

		public ExpeditionOwner()
		{
			expeditionLevelsMap = new Dictionary<long, ExpeditionLevelInfo>();
			expeditionChallangeLevelMap = new Dictionary<long, ExpeditionChallangeLevelInfo>();
		}

		public ActionResult ResetCost { get; set; }

		public bool IsNeedResetCost()
		{
			return ResetTimes > 0;
		}

		public int ResetTimes { get; set; }

		public bool CanChallenge()
		{
			FighterOwner ins = DomainUtil.FighterOwner;
			// Uses the first fighter of the LORD list, so at least one lord must exist.
			Fighter p = ins.GetFighterList(FighterType.LORD)[0];
			bool dead = false;

			if (p.HasFightStatus(formation.FormationID.EXPEDITION))
			{
				dead = p.GetFightStatus(formation.FormationID.EXPEDITION).Dead;
			}

			// A lord with no expedition fight status counts as alive, so challenging is allowed.
			return !dead;
		}

		public int MaxRevive { get; set; }

		public int CurrRevive
		{
			get
			{
				// Remaining revives are MaxRevive minus the lord's expedition DeadTime, clamped at
				// zero: MaxRevive 3 with DeadTime 5 gives 0.
				int ret = MaxRevive;

				FighterOwner ins = DomainUtil.FighterOwner;
				Fighter p = ins.GetFighterList(FighterType.LORD)[0];
				if (p.HasFightStatus(formation.FormationID.EXPEDITION))
				{
					ret  =  ret -  p.GetFightStatus(formation.FormationID.EXPEDITION).DeadTime;
				}

				return ret >= 0 ? ret : 0;
			}
		}
		public int GetExpeditionCount()
		{
			return this.GetExpeditionLevelList().Count;
		}

		public bool IsAllPass()
		{
			int count = GetExpeditionLevelList().Count;
			if (count > 0)
			{
				// Only the level with the highest Node is checked; everything counts as passed
				// once that level is awarded. An empty map gives false.
				return GetExpeditionLevelList()[count - 1].IsAwarded();
			}
			return false;
		}

		public void UpdateExpeditionChallangeLevel(ExpeditionChallangeLevelInfo expeditionChallangeLevel)
		{
			// Inserts the entry, or replaces the stored one when its TeamID is already present.
			if (this.HasChallangeLevel(expeditionChallangeLevel.TeamID))
			{
				this.expeditionChallangeLevelMap[expeditionChallangeLevel.TeamID] = expeditionChallangeLevel;
			}
			else
			{
				this.expeditionChallangeLevelMap.Add(expeditionChallangeLevel.TeamID, expeditionChallangeLevel);
			}
		}

		public void ClearExpeditionChallangeLevelMap()
		{
			this.expeditionChallangeLevelMap.Clear();
		}

		public ExpeditionChallangeLevelInfo GetExpeditionChallangeLevelsInfo(long id)
		{
			// The dictionary indexer throws KeyNotFoundException for an unknown id; call
			// HasChallangeLevel first.
			return this.expeditionChallangeLevelMap[id];
		}

		public ExpeditionChallangeLevelInfo GetCurExpeditionChallangeLevelsInfo()
		{
			// CurExpChallangeLevelsGuardID must already be set to a TeamID present in the
			// challenge map.
			return this.expeditionChallangeLevelMap[this.CurExpChallangeLevelsGuardID];
		}

		public bool HasChallangeLevel(long id)
		{
			return this.expeditionChallangeLevelMap.ContainsKey(id);
		}

		public bool HasChallangeLevel()
		{
			// True when at least one challenge level is not yet in the PASS state.
			int count = 0;
			foreach (ExpeditionChallangeLevelInfo e in this.expeditionChallangeLevelMap.Values)
			{
				if (!e.IsPass())
				{
					count++;
				}
			}
			return count > 0;
		}

		public List<ExpeditionChallangeLevelInfo> GetExpeditionChallangeLevelList()
		{
			List<ExpeditionChallangeLevelInfo> list = new List<ExpeditionChallangeLevelInfo>();
			foreach (ExpeditionChallangeLevelInfo e in this.expeditionChallangeLevelMap.Values)
			{
				// Keeps only challenge levels that are neither passed nor awarded.
				if (!e.IsPass() && !e.IsAwarded())
				{
					list.Add(e);
				}
			}
			// CompareByNode takes ExpeditionLevelInfo, and the method-group conversion accepts it
			// for challenge levels, so both lists use the same ascending Node order.
			list.Sort(new Comparison<ExpeditionChallangeLevelInfo>(this.CompareByNode));
			return list;
		}

		public void ClearExpeditionLevelMap()
		{
			this.expeditionLevelsMap.Clear();
		}

		public void UpdateExpeditionLevel(ExpeditionLevelInfo expeditionLevelInfo)
		{
			if (this.HasExpeditionLevel(expeditionLevelInfo.TeamID))
			{
				this.expeditionLevelsMap[expeditionLevelInfo.TeamID] = expeditionLevelInfo;
			}
			else
			{
				this.expeditionLevelsMap.Add(expeditionLevelInfo.TeamID, expeditionLevelInfo);
			}
		}

		public ExpeditionLevelInfo GetExpeditionLevelInfo(long id)
		{
			return this.expeditionLevelsMap[id];
		}

		public List<ExpeditionLevelInfo> GetExpeditionLevelList()
		{
			// Builds a fresh copy on each call, so sorting or changing the returned list does not
			// touch the map.
			List<ExpeditionLevelInfo> list = new List<ExpeditionLevelInfo>();
			foreach (ExpeditionLevelInfo e in this.expeditionLevelsMap.Values)
			{
				list.Add(e);
			}
			list.Sort(new Comparison<ExpeditionLevelInfo>(this.CompareByNode));
			return list;
		}

		public bool HasExpeditionLevel(long id)
		{
			return this.expeditionLevelsMap.ContainsKey(id);
		}

		//Node只能变大，不会有相同 所以不需要返回0的情况
		private int CompareByNode(ExpeditionLevelInfo a, ExpeditionLevelInfo b)
		{
			return a.Node - b.Node;
		}

		public bool CanMove()
		{
			// Finds the first NORMAL level in Node order and reports whether its Node exceeds 3:
			// Node 4 gives 4+2-5=1, so scrolling is needed, while Node 3 gives 0, so it is not.
			// With no NORMAL level the result is false.
			for (int i=0; i<GetExpeditionLevelList().Count; i++)
			{
				if (GetExpeditionLevelList()[i].IsNormal())
				{
					//左方预留两个位置 剩下显示5个 也就是看到这个普通关卡前 需要滑动的连接个数
					return GetExpeditionLevelList()[i].Node + 2 -5 > 0;
				}
			}
			return false;
		}

		public ExpeditionLevelInfo GetFinalShowLevels()
		{
			// Returns the level with the highest Node, or null when there are no levels.
			if (GetExpeditionLevelList().Count > 0)
			{
				return GetExpeditionLevelList()[GetExpeditionLevelList().Count - 1];
			}
			return null;
		}

		public ExpeditionLevelInfo GetCurrentChallangeLevelsInfo()
		{
			// In Node order, the first LOCK level at an index above zero returns the level just
			// before it. When no such level is reached, the last level is returned. With states
			// PASS, NORMAL, LOCK, LOCK the result is the NORMAL level, and with PASS, PASS it is
			// the second PASS. An empty list gives null.
			for (int i = 0; i < this.GetExpeditionLevelList().Count; i++)
			{
				if (this.GetExpeditionLevelList()[i].IsLock())
				{
					if (i > 0)
					{
						return this.GetExpeditionLevelList()[i - 1];
					}
				}
				else if (i == this.GetExpeditionLevelList().Count - 1)
				{
					return this.GetExpeditionLevelList()[i];
				}
			}
			return null;
		}

		public bool IsFinalLevel()
		{
			// True when the current level's Node equals the level count, for example Node 5 out of
			// 5 levels.
			return this.GetCurrentChallangeLevelsInfo().Node.Equals(this.GetExpeditionLevelList().Count);
		}

		/// <summary>
		/// Key into the challenge map that GetCurExpeditionChallangeLevelsInfo reads.
		/// </summary>
		public long CurExpChallangeLevelsGuardID { get; set; }

		public GodItemType Type { get; set; }

		public AwardList ChallangeAwardList { get; set; }
	}
}
