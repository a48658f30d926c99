namespace bralania.god.domain
{
    using System.Collections.Generic;
    using bralania.god.basal;

    /// <summary>
    /// 配将模型
    /// </summary>
	public class FetterModel
		: ItemModel
	{
        /// <summary>
        /// 配将唯一ID
        /// </summary>
		public int ItemID { get; set; }
        /// <summary>
        /// 配将的别名
        /// </summary>
		public string Alias { get; set; }
        /// <summary>
        /// 配将的类型
        /// </summary>
		public GodItemType ItemType { get { return GodItemType.FETTER; } }
        /// <summary>
        /// 配将的名称
        /// </summary>
		public string Name { get { return string.Empty; } }
        /// <summary>
        /// 配将描述
        /// </summary>
		public string Desc { get; set; }
        /// <summary>
        /// 配将头像
        /// </summary>
		public string Title { get; set; }
        /// <summary>
        /// 配将对应的神器
        /// </summary>
		public string WareAlias { get; set; }
        /// <summary>
        /// 配将对应神器的星级
        /// </summary>
		public int Star { get; set; }
        /// <summary>
        /// 配将属性别名集合
        /// </summary>
		public List<string> AbilityAliasList { get; set; }
        /// <summary>
        /// 配将属性值集合
        /// </summary>
		public List<int> AbilityValueList { get; set; }
        /// <summary>
        /// 获取配将属性集合
        /// </summary>
        /// <returns></returns>
		public List<Ability> GetAbilityList()
		{
			var list = new List<Ability>();
			// The value list is read by the same index as the alias list, so it must be at least
			// as long; an empty alias list gives an empty result.
			if (AbilityAliasList.Count > 0) {
				for (int i = 0; i < AbilityAliasList.Count; i++) {
					// Each alias must name a FightAbility member.
					var attribute = Ability.Create (Enums.ToEnum<FightAbility> (AbilityAliasList [i]), AbilityValueList [i]);
					list.Add (attribute);
				}
			}
			return list;
		}
	}
}
