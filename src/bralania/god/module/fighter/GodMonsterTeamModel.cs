/*
 * Describes a monster team from config data. Public settable properties hold the raw data, mostly
 * strings and lists. Explicit MonsterTeamModel and ItemModel members expose this data and turn the
 * gender and battle type strings into enums. Waves are lists of monster aliases, where the literal
 * "null" marks an empty slot.
 */
using bralania.core;
using bralania.god.basal;
using bralania.god.battle;
using bralania.god.fighter;
using bralania.god.main;
using System;
using System.Collections.Generic;

namespace bralania.god.module.fighter
{
	class GodMonsterTeamModel : ItemModel, MonsterTeamModel
	{
		public int ItemID { get; set; }
		public String Alias { get; set; }
		/// <summary>
		/// Name has no storage of its own and returns Desc.
		/// </summary>
		public string Name
		{
			get
			{
				return this.Desc;
			}
		}
		public String Desc { get; set; }
		public String Gender { get; set; }
		public int Head { get; set; }
		public string BattleType { get; set; }
		public int Level { get; set; }
		private List<List<String>> monsterList = null;
		public List<List<String>> MonsterList
		{
			get
			{
				return this.monsterList;
			}
			// The setter copies each inner list, so later changes to the lists passed in do not
			// reach this model.
			set
			{
				this.monsterList = new List<List<String>>();
				foreach (var alias in value)
				{
					List<String> l = new List<string>();
					foreach (var monster in alias)
					{
						l.Add(monster);
					}
					this.monsterList.Add(l);
				}
			}
		}
		public List<String> PreviewAwardList { get; set; }
		public List<int> PreviewAwardLimitLevelList { get; set; }
		public List<int> FormationBossTipList { get; set; }
		public List<String> BattleTryCostAliasList { get; set; }
		public List<int> BattleTryCostNumList { get; set; }
		/// <summary>
		/// Trigger waves are kept as a set, so duplicates collapse and HasBGMTrigger is a direct
		/// lookup.
		/// </summary>
		HashSet<int> bgmTriggerSet = null;
		public List<int> BGMTriggerList
		{
			// Builds a new list on every read, so edits to it do not change the set; the order
			// follows the set.
			get
			{
				List<int> list = new List<int>();
				foreach (int trigger in this.bgmTriggerSet)
				{
					list.Add(trigger);
				}
				return list;
			}
			set
			{
				this.bgmTriggerSet = new HashSet<int>();
				foreach (int trigger in value)
				{
					this.bgmTriggerSet.Add(trigger);
				}
			}
		}

		Gender MonsterTeamModel.Gender
		{
			get
			{
				// Parses the stored Gender string by enum name.
				return Enums.ToEnum<Gender>(this.Gender);
			}
		}
		int MonsterTeamModel.Head
		{
			get
			{
				return this.Head;
			}
		}
		bralania.god.battle.BattleType MonsterTeamModel.BattleType
		{
			get
			{
				return Enums.ToEnum<bralania.god.battle.BattleType>(this.BattleType);
			}
		}
		int MonsterTeamModel.Level
		{
			get
			{
				return this.Level;
			}
		}
		/// <summary>
		/// Scans waves from last to first and takes the last wave that holds any real monster.
		/// Example: waves [[a,null],[null,null]] pick [a,null] and return [model of a, null],
		/// keeping slot positions. With no such wave the result is empty.
		/// </summary>
		List<FighterModel> MonsterTeamModel.GetLastMonsterList()
		{
			List<FighterModel> l = new List<FighterModel>();
			List<String> dtoList = new List<String>();
			for (int i = this.MonsterList.Count - 1; i >= 0; i--)
			{
				foreach (var monster in this.MonsterList[i])
				{
					if (monster != "null")
					{
						dtoList = this.MonsterList[i];
						break;
					}
				}
				if (dtoList.Count > 0)
				{
					break;
				}
			}
			foreach (String dto in dtoList)
			{
				if (dto != "null")
				{
					FighterModel m = DomainUtil.ItemModelOwner.GetModel<bralania.god.fighter.FighterModel>(dto);
					l.Add(m);
				}
				else
				{
					l.Add(null);
				}
			}
			return l;
		}
		List<Award> MonsterTeamModel.GetPreviewAwardList()
		{
			List<Award> l = new List<Award>();
			foreach (String alias in this.PreviewAwardList)
			{
				// Preview awards are built from aliases only, with amount 0.
				Award a = new Award(alias, 0);
				l.Add(a);
			}
			return l;
		}
		List<int> MonsterTeamModel.PreviewAwardLimitLevelList
		{
			get
			{
				return this.PreviewAwardLimitLevelList;
			}
		}
		List<int> MonsterTeamModel.FormationBossTipList
		{
			get
			{
				return this.FormationBossTipList;
			}
		}
		List<String> MonsterTeamModel.BattleTryCostAliasList
		{
			get
			{
				return this.BattleTryCostAliasList;
			}
		}
		List<int> MonsterTeamModel.BattleTryCostNumList
		{
			get
			{
				return this.BattleTryCostNumList;
			}
		}
		/// <summary>
		/// The wave number is looked up in the trigger set.
		/// </summary>
		bool MonsterTeamModel.HasBGMTrigger(int wave)
		{
			return this.bgmTriggerSet.Contains(wave);
		}

		int bralania.god.basal.ItemModel.ItemID
		{
			get
			{
				return this.ItemID;
			}
		}
		string bralania.god.basal.ItemModel.Alias
		{
			get
			{
				return this.Alias;
			}
		}
		/// <summary>
		/// The item type is fixed to MONSTER_TEAM.
		/// </summary>
		bralania.god.basal.GodItemType bralania.god.basal.ItemModel.ItemType
		{
			get
			{
				return GodItemType.MONSTER_TEAM;
			}
		}
		string bralania.god.basal.ItemModel.Name
		{
			get
			{
				return this.Name;
			}
		}
		string bralania.god.basal.ItemModel.Desc
		{
			get
			{
				return this.Desc;
			}
		}
	}
}
