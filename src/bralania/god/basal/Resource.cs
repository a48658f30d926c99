using dto;
using bralania.god.union;

namespace bralania.god.basal
{
	/// <summary>
	/// One resource of the player: its number, upper limit, recovery and purchase state.
	/// Times are server times in milliseconds (GodClock.GetServerTime); RecoverPoint is the
	/// interval between two recoveries, each giving recoverNum points.
	/// </summary>
	public class Resource : NumberResource
	{
		private ResourcesType type;
		private int recoverNum = 1;
		private long lastRecoverAt;
		private long nextRecoverTime;

		public Resource(ResourcesType type)
		{
			this.type = type;
		}

		public int Number { get; set; }

		public int MaxNumber { get; set; }

		/// <summary>
		/// 资源值累计值
		/// </summary>
		public long AddUpNumber { get; private set; }

		/// <summary>
		/// 资源的物品ID(即ResourcesType的值)
		/// </summary>
		public int ItemID
		{
			get { return (int)type; }
		}

		public int RecoverPoint { get; private set; }

		public int BuyTime { get; set; }

		public int BuyMaxTime { get; set; }

		/// <summary>
		/// 下次购买的花费(购买前由服务器返回)
		/// </summary>
		public ActionResult BuyCost { get; set; }

		public ResourcesType GetResType()
		{
			return type;
		}

		public void Update(ResourcesDTO dto)
		{
			Number = dto.number;
			MaxNumber = dto.maxNumber;
			AddUpNumber = dto.addUpNumber;
			RecoverPoint = dto.recoverPoint;
			recoverNum = dto.recoverNum;
			lastRecoverAt = dto.lastRecoverAt;
			nextRecoverTime = dto.nextRcoverTime;
			BuyTime = dto.buyTime;
			BuyMaxTime = dto.buyMaxTime;
		}

		public void Update(ResourcesAlterDTO dto)
		{
			Number = dto.current;
			MaxNumber = dto.maxNum;
			lastRecoverAt = dto.recoverAt;
			nextRecoverTime = dto.nextRcoverTime;
			BuyMaxTime = dto.buyMaxTime;
			BuyTime = dto.buyTime;
		}

		public void Update(ResourcesBuyDTO dto)
		{
			BuyTime = dto.buyTime;
			BuyMaxTime = dto.buyMaxTime;
		}

		public bool IsFull()
		{
			return Number >= MaxNumber;
		}

		/// <summary>
		/// 距离下次恢复的时间(毫秒),已满或已过时为0.
		/// </summary>
		public long GetRecoverTime()
		{
			if (IsFull())
				return 0;
			long time = nextRecoverTime - GodClock.GetServerTime();
			return time > 0 ? time : 0;
		}

		/// <summary>
		/// 距离全部恢复的时间(毫秒): 下次恢复之后,每隔RecoverPoint恢复recoverNum点.
		/// </summary>
		public long GetTotalRecoverTime()
		{
			if (IsFull())
				return 0;
			int perRecover = recoverNum > 0 ? recoverNum : 1;
			int times = (MaxNumber - Number + perRecover - 1) / perRecover;
			return GetRecoverTime() + (long)(times - 1) * RecoverPoint;
		}

		public ResourceModel GetModel()
		{
			return DomainUtil.ItemModelOwner.GetModel<ResourceModel>((int)type);
		}

		/// <summary>
		/// 一次购买得到的基础数量(不含VIP加成)
		/// </summary>
		public int GetBaseBuyNum()
		{
			return GetModel().GetBaseBuyNum(BuyMaxTime);
		}

		/// <summary>
		/// 下次购买的花费,尚未取得时为null.
		/// </summary>
		public DemandResult GetBuyCost()
		{
			return BuyCost != null ? BuyCost.GetFirstCostDemandResult() : null;
		}
	}
}
