/*
 * Implements a formation: an ordered list of fighter IDs per slot plus a totem ID. A
 * FormationModel supplies the initial slots, item ID, formation ID and placement limits. Most
 * members are explicit interface implementations reached through IThis. Placement goes through
 * CanPutOnFormation, which records the reason for a refusal in tipsInfo; AddFighter and AddTotem
 * show that text when the check fails. Fighters are resolved by ID through the shared
 * FighterOwner, and the slots can be exported as EmbattleDTO or FormationDTO.
 */
using System;
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.fighter;
using dto;

namespace bralania.god.formation
{
	public class FormationImpl : Item, Formation
	{
		public bool Cloned { get; set; }
		
		/// <summary>
		/// Slot IDs, where 0 marks an empty slot; filled lazily from the model by GetIndexList.
		/// </summary>
		private List<long> indexList;
		private long totemID;
		private int itemID;
		private FormationModel model;
		/// <summary>
		/// Reason for the latest CanPutOnFormation refusal, read by AddFighter and AddTotem right
		/// after a failed check.
		/// </summary>
		private string tipsInfo = string.Empty;
		
		private FormationImpl(FormationModel model)
		{
			this.model = model;
		}
		
		List<long> Formation.GetIndexList () 
		{
			// Copied once on first use, so later slot edits change this list and never the
			// model's.
			if(this.indexList == null)
			{
				this.indexList = new List<long>();
				foreach(long id in model.IndexList)
				{
					this.indexList.Add(id);
				}
			}
			return this.indexList;
		}

		
		long Formation.TotemID 
		{
			get 
			{
				return this.totemID;
			}
		}
		
		int Formation.Power
		{
			get{
				int power = 0;
				// Sums Power of the fighters in resolved slots plus the totem's; null slots add
				// nothing.
				foreach (Fighter fighter in this.IThis.GetFighterList()) {
					if(fighter != null) 
					{
						power += fighter.Power;
					}
				}
				
				if(this.IThis.GetTotem() != null)
				{
					power += this.IThis.GetTotem().Power;
				}
				
				return power;
			}
		}
		
		#region Item implementation
		int Item.ItemID 
		{
			get 
			{
				// 0 means not loaded, so the model's ItemID is read on each call until it gives a
				// non-zero value or the setter assigns one.
				if(this.itemID == 0) {
					this.itemID = this.model.ItemID;
				}
				return this.itemID;
			}
		}
		#endregion
		
		#region Item implementation
		long Item.ID 
		{
			get 
			{
				return this.IThis.ItemID;
			}
		}
		#endregion
		
		#region Item implementation
		GodItemType Item.ItemType 
		{
			get 
			{
				return this.model.ItemType;
			}
		}
		#endregion

		#region Formation implementation
		dto.EmbattleDTO Formation.Change2EmbattleDTO ()
		{
			return new EmbattleDTO()
			{
				totem = this.TotemID,
				fighterIndexs = this.IThis.GetIndexList(),
			};
		}
		#endregion

		#region Formation implementation
		dto.FormationDTO Formation.Change2FormationDTO ()
		{
			FormationDTO formationDTO = new FormationDTO();
			formationDTO.itemID = IThis.ItemID;
			formationDTO.totem = this.TotemID;
			formationDTO.indexList = new List<long>();
			// Copies the slots into a new list rather than handing over the formation's own list.
			formationDTO.indexList.AddRange(IThis.GetIndexList());
			return formationDTO;
		}
		#endregion

		#region Formation implementation
		FormationID Formation.GetFormationID ()
		{
			return this.model.FormationID;
		}
		#endregion
		
		#region Formation implementation
		FormationType Formation.GetFormationType ()
		{
			return FormationIDS.GetFormationType(this.model.FormationID);
		}
		#endregion
		
		#region Formation implementation
		List<Fighter> Formation.GetFighterList ()
		{
			List<Fighter> list = new List<Fighter>();
			FighterOwner owner = DomainUtil.FighterOwner;
			foreach(long id in this.IThis.GetIndexList())
			{
				// IDs the owner does not hold become null entries, so index i of the result stays
				// aligned with slot i.
				if(owner.HasFighter(id))
				{
					list.Add(owner.GetFighter(id));
				}
				else
				{
					list.Add(null);
				}
			}
			return list;
		}
		#endregion
		
		#region Formation implementation
		bool Formation.HasFighter (int index)
		{
			return this.IThis.GetIndexList()[index] > 0;
		}
		#endregion
		
		#region Formation implementation
		bool Formation.Full 
		{
			get 
			{
				int num = 0;
				foreach(long id in this.IThis.GetIndexList())
				{
					if(id > 0) 
					{
						num++;
					}
				}
				// Counts non-zero slots; four or more means full, whatever the list's length.
				return num >= 4;
			}
		}
		#endregion

		#region Formation implementation
		int Formation.GetFirstEmptyIndex ()
		{
			for(int i = 0; i < this.IThis.GetIndexList().Count; i++)
			{
				// Slots 1 and 5 are never offered. For example, slots [7,0,0,...] return 2, and -1
				// means no other slot is free.
				if(i != 1 && i != 5 && this.IThis.GetIndexList()[i] == 0)
				{
					return i;
				}
			}
			return -1;
		}
		#endregion

		#region Formation implementation
		Fighter Formation.GetTotem ()
		{
			FighterOwner owner = DomainUtil.FighterOwner;
			if(owner.HasFighter(this.TotemID))
			{
				return DomainUtil.FighterOwner.GetFighter(this.TotemID);
			}
			return null;
		}
		#endregion

		#region Formation implementation
		void Formation.AddFighter (long fighterID, int index)
		{
			if(this.IThis.CanPutOnFormation(fighterID)) 
			{
				this.IThis.GetIndexList()[index] = fighterID;
			} 
			else 
			{
				// On refusal no slot changes, and the tip shows the text the check just stored.
				MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create(this.tipsInfo, 1.5f));
			}
		}
		#endregion
		
		#region Formation implementation
		void Formation.RemoveFighter (int index)
		{
			this.IThis.GetIndexList()[index] = 0;
		}
		#endregion
		#region Formation implementation
		void Formation.ChangeFighter (int from, int to)
		{
			// Swaps two slots, empty ones included; for example, [3,0,9] with from 0 and to 2
			// gives [9,0,3].
			long cache = this.IThis.GetIndexList()[from];
			this.IThis.GetIndexList()[from] = this.IThis.GetIndexList()[to];
			this.IThis.GetIndexList()[to] = cache;
		}
		#endregion

		#region Formation implementation
		void Formation.AddTotem (long ID)
		{
			if(this.IThis.CanPutOnFormation(ID)) 
			{
				this.totemID = ID;
			} 
			else 
			{
				MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create(this.tipsInfo, 1.5f));
				return;
			}
		}
		#endregion
		
		#region Formation implementation
		void Formation.RemoveTotem ()
		{
			this.totemID = 0;
		}
		#endregion
		
		#region Formation implementation
		bool Formation.NeedLord 
		{
			get 
			{
				return this.model.NeedLord;
			}
		}
		#endregion

		#region Formation implementation
		void Formation.Check ()
		{
			for(int i = 0; i < this.IThis.GetIndexList().Count; i++)
			{
				long id = this.IThis.GetIndexList()[i];
				// Clears any filled slot that now fails the placement check; the totem ID is not
				// rechecked here.
				if(id != 0 && !this.IThis.CanPutOnFormation(id))
				{
					this.IThis.GetIndexList()[i] = 0;
				}
			}
		}
		#endregion
		
		#region Formation implementation
		bool Formation.CanPutOnFormation (long fighterID)
		{
			Fighter fighter = DomainUtil.FighterOwner.GetFighter(fighterID);
			// Check order decides which refusal text is stored. Lords always pass; after that come
			// a dead per-formation status, then the level, star and quality minimums.
			if(fighter.Type == FighterType.LORD)
			{
				return true;
			}
			if(fighter.HasFightStatus(this.IThis.GetFormationID()))
			{
				FightStatus status = fighter.GetFightStatus(this.IThis.GetFormationID());
				if(status.Dead)
				{
					this.tipsInfo = "已死亡";
					return false;
				}
			}
			if(fighter.Level < this.model.LowestLevel) 
			{
				// For example, LowestLevel 30 and a level 25 fighter give the tip 30级方可上阵.
				this.tipsInfo = this.model.LowestLevel + "级方可上阵";
				return false;
			}
			if(fighter.Star < this.model.LowestStar) 
			{
				this.tipsInfo = "星数太低";
				return false;
			}
			if(fighter.Quality < this.model.LowestQuality) 
			{
				this.tipsInfo = "品质太低";
				return false;
			}
			
			// A non-empty LimitGender refuses fighters whose gender equals it; totems are exempt.
			if(this.model.LimitGender != string.Empty 
				&&Enums.ToEnum<Gender>(this.model.LimitGender) == fighter.Gender
				&& fighter.Type != FighterType.TOTEM) 
			{
				this.tipsInfo = "性别不对";
				return false;
			}
			
			return true;
		}
		#endregion

		#region Formation implementation
		bool Formation.IsAutoBattleEnable (Attr attr)
		{
			return FormationIDS.IsAutoBattleEnable(this.IThis.GetFormationID(), attr);
		}
		#endregion
		
		#region Formation implementation
		bool Formation.NeedClone ()
		{
			// True only while the formation ID calls for cloning and Cloned has not been set.
			return FormationIDS.IsNeedClone(this.IThis.GetFormationID()) && !Cloned;
		}
		#endregion
		
		
		public static FormationImpl Create(FormationModel model)
		{
			return new FormationImpl(model);
		}
		
		public static FormationImpl Create()
		{
			return new FormationImpl(null);
		}
		
		/// <summary>
		/// Exposes the raw field without the lazy copy, so it is null until GetIndexList or this
		/// setter fills it.
		/// </summary>
		public List<long> IndexList
		{
			get 
			{
				return this.indexList;
			}
			set 
			{
				this.indexList = value;
			}
		}
		
		public long TotemID
		{
			get 
			{
				return this.totemID;
			}
			set 
			{
				this.totemID = value;
			}
		}
		
		public int ItemID
		{
			get 
			{
				return this.itemID;
			}
			set 
			{
				this.itemID = value;
			}
		}
		
		/// <summary>
		/// Casts to the Formation interface so the explicitly implemented members can be called
		/// from inside the class.
		/// </summary>
		private Formation IThis
		{
			get 
			{
				return this;
			}
		}
	}
}
