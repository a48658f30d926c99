namespace bralania.god.basal
{
	/// <summary>
	/// ItemID names the shared base kind, while ID is per instance; three identical pieces of
	/// equipment share one ItemID but have three IDs.
	/// </summary>
	public interface Item
	{
        /// <summary>
        /// [游戏概念]该物品的BaseID
        /// </summary>
        int ItemID { get; }
        /// <summary>
        /// [游戏概念]该物品的InstanceID，如果是3个完全一样的装备，就分别拥有3个ID
        /// </summary>
        long ID { get; }
        /// <summary>
        /// [游戏概念]该物品的类型
        /// </summary>
        GodItemType ItemType { get; }
	}
}
