/*
 * Holds the client state of one expedition level: its team and item ids, its node, its progress
 * state, the guard's display data, the defending formation and the pass award. HP and MP figures
 * are summed over every fighter in Formation, so Formation must be set before any of them is
 * called. The name and position are read from the ExpeditionLevelsModel that ItemID selects, and
 * that model is looked up again on each call.
 */
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.fighter;
using UnityEngine;
namespace bralania.god.expedition
{
	class ExpeditionLevelInfo
	{
		public ExpeditionLevelInfo()
		{
		}

		public long TeamID { get; set; }

		public long ID { get; set; }

		public int ItemID { get; set; }

		public int Node { get; set; }

		public LevelsState State { get; set; }

		public string GuadeName { get; set; }

		public long GuadePlayerID { get; set; }

		public int GuadeHead { get; set; }

		public int GuadeLevel { get; set; }

		public FighterFormation Formation { get; set; }

		public int GetHPPercent()
		{
			// Integer percentage of the formation's remaining HP, with the remainder truncated:
			// 450 current of 1200 max gives 37.
			return GetCurrFighterFormationHP() * 100 / GetFighterFormationMaxHP();
		}

		public int GetCurrFighterFormationHP()
		{
			int hp = 0;
			foreach (FighterInfo info in Formation.GetFighterList())
			{
				hp += info.HP;
			}
			return hp;
		}

		public int GetCurrFighterFormaitonMP()
		{
			int mp = 0;
			foreach (FighterInfo info in Formation.GetFighterList())
			{
				mp += info.MP;
			}
			return mp;
		}

		public int GetFighterFormationMaxHP()
		{
			int maxHP = 0;
			foreach (FighterInfo info in Formation.GetFighterList())
			{
				maxHP += info.MaxHP;
			}
			return maxHP;
		}

		public int GetFighterFormationMaxMP()
		{
			int maxMP = 0;
			foreach (FighterInfo info in Formation.GetFighterList())
			{
				maxMP += info.MaxMP;
			}
			return maxMP;
		}

		public bool IsAwarded()
		{
			return State == LevelsState.AWARDED;
		}

		public bool IsNormal()
		{
			return State == LevelsState.NORMAL;
		}

		public bool IsPass()
		{
			return State == LevelsState.PASS;
		}

		public bool IsLock()
		{
			return State == LevelsState.LOCK;
		}

		public string GetName()
		{
			return GetExpeditionLevelsModel().Name;
		}

		public Vector2 GetPosition()
		{
			return GetExpeditionLevelsModel().GetPosition();
		}

		/// <summary>
		/// Returns the first resource award in PassAward's list, or null when none is a resource.
		/// PassAward must be non-null here, unlike in HasPassAward, which checks it.
		/// </summary>
		public Award GetResAward()
		{
			foreach (Award award in PassAward.GetAwardList())
			{
				if (award.IsResource)
				{
					return award;
				}
			}
			return null;
		}

		public AwardList PassAward { get; set; }

		public bool HasPassAward()
		{
			// True only when the level is in the PASS state and a pass award is present.
			return IsPass() && PassAward != null;
		}

		private ExpeditionLevelsModel GetExpeditionLevelsModel()
		{
			return DomainUtil.ItemModelOwner.GetModel<ExpeditionLevelsModel>(ItemID);
		}
	}
}
