using bralania.god.common;
using System;
using UnityEngine;

namespace bralania.god.basal {

	/// <summary>
	/// 时间计算
	/// 
	/// * 计算对服务端时间
	/// * 考虑游戏内暂停
	/// </summary>
	public static class GodClock {
		
		/// <summary>
		/// Server time in milliseconds at the moment it was set; startTime is local unscaled
		/// seconds at that moment.
		/// </summary>
		static long serverStartTime; 
        static float startTime = 0;

		/// <summary>
		/// 服务器运行时间
		/// </summary>
		public static long ServerStartTime {
			get { return serverStartTime; }
			set { 
				serverStartTime = value;
				// Unscaled time keeps the clock right while the game's timeScale is paused or
				// slowed.
				startTime = Time.unscaledTime;
			}
		}

		/// <summary>
		/// 获取服务器时间
		/// </summary>
		public static long GetServerTime() {
			// Example: set to 1,000,000 at local 10.0 s; at 12.5 s this returns 1,002,500.
			long deltaTime = (long)((Time.unscaledTime - startTime) * 1000);
			return ServerStartTime + deltaTime;
		}

		public static DateTime GetServerDateTime() {
			return CommonUtil.GetDateTimeFromServer(GetServerTime());
		}

	}//end of class GodClock

}//end of namespace bralania.god.basal
