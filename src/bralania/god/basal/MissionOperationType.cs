/*
 * Lists go-to actions. EMPTY comes first, so it is the enum's default value 0.
 */
namespace bralania.god.basal
{
	/// <summary>
	/// 任务前往操作类型(MissionOperationTypes 按类型执行)
	/// </summary>
	public enum MissionOperationType
	{
		EMPTY,
		OPEN_VIEW,
		BUY_RESOURCE,
		OPEN_CAMPAIGN,
		OPEN_CAMPAIGN_BY_TYPE,
		OPEN_SHOP,
		OPEN_TRIAL,
		OPEN_VIP,
		OPEN_MANOR_MENU,
	}
}
