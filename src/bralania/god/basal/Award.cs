using dto;
using bralania.god.main;

namespace bralania.god.basal
{
	/// <summary>
	/// One award: an item (by ID, alias and item type) and its number.
	/// The item type comes from the item ID, as for DemandResult; resource item IDs double as
	/// ResourcesType values.
	/// </summary>
	public class Award
	{
		private int itemID;
		private string alias;
		private GodItemType itemType;
		private int num;
		private string desc;

		public Award(AwardDTO dto)
		{
			this.itemID = dto.itemID;
			this.itemType = GodItemTypes.ForItemID(this.itemID);
			this.num = dto.number;
			if (DomainUtil.ItemModelOwner.HasModel(this.itemID))
			{
				this.alias = DomainUtil.ItemModelOwner.GetModel(this.itemID).Alias;
			}
		}

		/// <summary>
		/// Resolves the item ID from the alias; an unknown alias fails on model.ItemID.
		/// </summary>
		public Award(string alias, int num)
		{
			ItemModel model = DomainUtil.ItemModelOwner.GetModel(alias);
			this.alias = alias;
			this.itemID = model.ItemID;
			this.itemType = GodItemTypes.ForItemID(this.itemID);
			this.num = num;
		}

		public Award(string alias, int num, string desc) : this(alias, num)
		{
			this.desc = desc;
		}

		public Award(int itemID, int num)
		{
			this.itemID = itemID;
			this.itemType = GodItemTypes.ForItemID(this.itemID);
			this.num = num;
			this.alias = DomainUtil.ItemModelOwner.GetModel(itemID).Alias;
		}

		public int ItemID
		{
			get { return itemID; }
		}

		public string Alias
		{
			get { return alias; }
		}

		public int Num
		{
			get { return num; }
		}

		public string Name
		{
			get { return GetModel().Name; }
		}

		/// <summary>
		/// The description given with the award, else the item's own.
		/// </summary>
		public string Desc
		{
			get { return desc != null ? desc : GetModel().Desc; }
		}

		public bool IsResource
		{
			get { return itemType == GodItemType.RESOURCES; }
		}

		public bool IsGoods
		{
			get { return itemType == GodItemType.GOODS; }
		}

		public bool IsEquip
		{
			get { return itemType == GodItemType.EQUIP; }
		}

		public bool IsExp
		{
			get { return itemType == GodItemType.EXP; }
		}

		public bool IsFighter
		{
			get { return itemType == GodItemType.GENERAL || itemType == GodItemType.TOTEM; }
		}

		/// <summary>
		/// Meaningful only when IsResource is true.
		/// </summary>
		public ResourcesType ResourceType
		{
			get { return (ResourcesType)itemID; }
		}

		/// <summary>
		/// An award can be shown only when its item has a model (name, icon).
		/// </summary>
		public bool CanShowAward()
		{
			return DomainUtil.ItemModelOwner.HasModel(itemID);
		}

		/// <summary>
		/// Whether the award shows an effect (AwardEffectConfig names one for the item).
		/// </summary>
		public bool NeedEffect()
		{
			return God.GetDomain<AwardEffectOwner>().NeedEffect(itemID);
		}

		public string EffectName
		{
			get { return God.GetDomain<AwardEffectOwner>().GetEffectName(itemID); }
		}

		public ItemModel GetModel()
		{
			return DomainUtil.ItemModelOwner.GetModel(itemID);
		}

		public T GetModel<T>() where T : ItemModel
		{
			return DomainUtil.ItemModelOwner.GetModel<T>(itemID);
		}
	}
}
