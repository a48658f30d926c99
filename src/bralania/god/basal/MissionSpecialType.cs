namespace bralania.god.basal
{
	/// <summary>
	/// 任务特殊类型, parsed by name from the mission config (MissionModelImpl.SpecialType). No
	/// code names a member.
	/// </summary>
	public enum MissionSpecialType
	{
	}
}
