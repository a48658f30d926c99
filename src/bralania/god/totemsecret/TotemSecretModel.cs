/*
 * Configuration row for a totem secret stage, loaded as an ItemModel whose type is always
 * TOTEM_SECRET. The level check compares the player level with LimitLevel. The first-clear preview
 * awards come from the monster team model named by Monster.
 */
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.package;
using bralania.god.main;
using bralania.god.module.fighter;

namespace bralania.god.totemsecret
{
	/// <summary>
	/// 图腾奥秘配置表
	/// </summary>
	class TotemSecretModel: ItemModel
	{
        public int   ItemID { get; set; }

        public string Alias{ get; set; }

        public GodItemType ItemType { get { return GodItemType.TOTEM_SECRET; } }
        public string Name { get; set; }

        public string Desc { get; set; }

        public int LimitLevel { get; set; }

        public string Monster { get; set; }

		// 第一次通关奖励
		private List<GoodsModel> awardList;

		public TotemSecretModel()
		{
		}

		// 检查玩家等级是否满足
		public bool IsMatchLevel()
		{
			return DomainUtil.Player.Level >= LimitLevel;
		}

		/// <summary>
		/// 获取第一次奖励
		/// </summary>
		/// <returns>The preview award list.</returns>
		public List<Award> GetPreviewAwardList()
		{
            return GetMonsterTeamModel().GetPreviewAwardList();
		}

		private MonsterTeamModel GetMonsterTeamModel()
		{
			return DomainUtil.ItemModelOwner.GetModel <MonsterTeamModel>(Monster);
		}
	}
}
