namespace bralania.god.domain
{
	using bralania.god.basal;

	/// <summary>
	/// 神器成长模型
	/// </summary>
	class WareGrowthModel
		: ItemModel
	{
		#region define property

		public int ItemID { get; set; }
		public string Alias { get; set; }
		/// <summary>
		/// ItemType returns the enum's default value, not a dedicated type.
		/// </summary>
		public GodItemType ItemType { get { return new GodItemType(); } }
		public string Name { get; set; }
        /// <summary>
        /// 神器描述
        /// </summary>
        public string Desc { get { return string.Empty; } }
		/// <summary>
		/// 成长星级
		/// </summary>
		public string MaxMagicalExp { get; set; }
		/// <summary>
		/// 成长等级
		/// </summary>
		public string MaxStarExp { get; set; }

		#endregion

	}
}
