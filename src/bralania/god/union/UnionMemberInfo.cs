/*
 * Holds one union member's data on top of BasePlayer and derives display state from it. Position
 * checks come from UnionPositionID and online status from OffLineTime. A building status text
 * comes from LastBuildTime, the server clock and TodayBuildCost.
 */
using System;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;

namespace bralania.god.union
{
	// 玩家
	class UnionMemberInfo : BasePlayer
	{
		public UnionMemberInfo () : base()
		{
		}
		
		/// <summary>
		/// 玩家人物ID
		/// </summary>
		public long ID {
			get;
			set;
		}

		/// <summary>
		/// 玩家是否有阵容
		/// </summary>
		public bool HasFormation() {
			return !(Formation == null);
		}
		
		/// <summary>
		/// 阵容信息
		/// </summary>
		public FighterFormation Formation {
			get;
			set;
		}
		
		/// 公会职位
		public int UnionPositionID {
			get;
			set;
		}
		/// 公会贡献度
		public long UnionContribution {
			get;
			set;
		}
		/// 下线时间
		public long OffLineTime {
			get;
			set;
		}
		
		/// <summary>
		/// 是否在线
		/// </summary>
		public bool IsOnLine() {
			// An OffLineTime of -1 means online; any other value counts as offline.
			return (this.OffLineTime == -1);
		}
		
		// 斗技场当前排名
		public int ColoseoRank {
			get;
			set;
		}
		
		/// <summary>
		/// 获取军衔名称
		/// </summary>
		/// <returns>军衔名字</returns>
		public string GetUnionPositionName() {
			return UnionPositions.GetDesc((UnionPosition)UnionPositionID);
		}
		
		/// <summary>
		/// 是否是会长
		/// </summary>
		public bool IsChairMan() {
			// Position IDs 1 to 4 are compared as literals in these checks; any other ID makes all
			// four false.
			return UnionPositionID == 1;
		}
		
		/// <summary>
		/// 是否是副会长
		/// </summary>
		public bool IsViceChairMan() {
			return UnionPositionID == 2;
		}
		
		/// <summary>
		/// 是否是成员
		/// </summary>
		public bool IsMember() {
			return UnionPositionID == 3;
		}
		
		/// <summary>
		/// 是否是非会员（申请中）
		/// </summary>
		public bool IsNonUnion() {
			return UnionPositionID == 4;
		}

		public bool IsSelf() {
			return (PlayerID == DomainUtil.Player.PlayerID);
		}

		// 上次建设时间
		public long LastBuildTime {
			get;
			set;
		}

		public string GetBuildDesc() {
			if (IsBuild ()) {
				// Daily reset hour from config, with a default of 0.
				int refreshH = God.GetPValue().GetInt("UNION_BUILD_REFRESH_TIME", 0);
				DateTime serverTime = GodClock.GetServerDateTime();
				// Today's reset moment. With reset hour 5 and server time 14:00, this is 05:00
				// today. Before 05:00 it is 05:00 yesterday.
				DateTime todayDt = new DateTime(serverTime.Year, serverTime.Month, serverTime.Day, refreshH, 0, 0);
				if (serverTime < todayDt) {
					todayDt = todayDt.AddDays(-1);
				}
				DateTime lastBuildDt = CommonUtil.GetDateTimeFromServer(LastBuildTime);
				// Whole days, rounded up, from the last build to the latest reset. With a 05:00
				// reset, a build three days ago at 12:00 gives 2.7, so 3 and the
				// days-without-building text. A build yesterday at 20:00 gives 0.375, so exactly
				// 1, and falls through to the not-built text. A build today at 06:00 gives a
				// negative value and the cost text.
				double dayDt = Math.Ceiling((todayDt - lastBuildDt).TotalDays);
				if (dayDt > 1) {
					return string.Format("连续 {0}天以上未建设", dayDt);
				} else if (dayDt < 1 && TodayBuildCost != null && TodayBuildCost.GetDemandResultList().Count > 0) {
					int value = 0;
					string resName = string.Empty;
					// If both coin and diamond costs are present, the diamond one wins because it
					// is checked last; with neither, the text shows 0 and an empty name.
					if (TodayBuildCost.GetResourceDemandResult (ResourcesType.COIN) != null) {
						value = TodayBuildCost.GetResourceDemandResult (ResourcesType.COIN).GetExpectValue ();
						resName = ResourcesTypes.GetDesc (TodayBuildCost.GetResourceDemandResult (ResourcesType.COIN).GetResourceType ());
					}
					if (TodayBuildCost.GetResourceDemandResult (ResourcesType.DIAMOND) != null) {
						value = TodayBuildCost.GetResourceDemandResult (ResourcesType.DIAMOND).GetExpectValue ();
						resName = ResourcesTypes.GetDesc (TodayBuildCost.GetResourceDemandResult (ResourcesType.DIAMOND).GetResourceType ());
					}
					return string.Format ("今日已花费 {0}{1}建设", value, resName);
				}
			}
			return "今天未建设";
		}

		private bool IsBuild () {
			// A LastBuildTime of -1 or less means no build is recorded, so GetBuildDesc returns
			// the not-built text.
			return LastBuildTime > -1;
		}
		
		public ActionResult TodayBuildCost {
			get;
			set;
		}
	}
}
