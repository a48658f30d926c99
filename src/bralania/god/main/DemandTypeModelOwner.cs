namespace bralania.god.main {
	/// <summary>
	/// 需求类型的领域对象（由MainConfig注册）
	/// </summary>
	public class DemandTypeModelOwner {
	}
}
