/*
 * Tracks the remaining time of a limited-time super-sale offer and counts it down on a fiber.
 * SetEndingTime records the server time, stores the remaining value, stops any running countdown
 * and starts a new one when the value is positive. Each tick subtracts the server time elapsed
 * since the last tick. Once the value reaches zero or below, it is set to 0 and the activity event
 * for the super-sale countdown is triggered.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using bralania.god.common;
using bralania.god.basal;

namespace bralania.god.player
{   
    class PayPlanSuperSale
    {
        private long lastTime; // 上一次时间
        private long endingTime; // 结束时间
        private uint coroutineID; // 协程Id

        public int ItemID
        {
            get;
            set;
        }

        /// <summary>
        /// 限时超值还剩多少时间
        /// </summary>
        /// <returns>The time desc.</returns>
        public string GetTimeDesc()
        {
            return "倒计时:" + CommonUtil.GetTimeTextByFormat_1(this.endingTime);
        }

        /// <summary>
        /// 设置结束时间
        /// </summary>
        /// <param name="time">Time.</param>
        public void SetEndingTime(long time)
        {
            this.lastTime = GodClock.GetServerTime();
            this.endingTime = time;
            this.StopCoroutine();
            if (this.endingTime > 0)
            {
				this.coroutineID = God.RunFiber(CountDown(), 0); // 显示倒计时的时候: 开始倒计时协程
            }
        }

        /// <summary>
        /// 显示倒计时
        /// </summary>
        /// <returns>The time.</returns>
        private IEnumerator CountDown()
		{
			while (this.IsOpen())
			{
				long nowTime = GodClock.GetServerTime();
				// Subtracting the measured server-time gap rather than a fixed second keeps the
				// count right when ticks arrive late; for example, 10 remaining with 2 elapsed
				// leaves 8.
				this.endingTime -= nowTime - this.lastTime;
				this.lastTime = nowTime;
				yield return new WaitForSeconds(1);
			}
            this.endingTime = 0;
            // 倒计时结束：触发活动协程结束事件
            ActivityEventsEx.GetOnChangedPayPlanSuperSaleCountDown(ActivityEventsEx.GetActivityEvents(God.Context)).Trigger(this, null);
		}

        /// <summary>
        /// 是否开启状态
        /// </summary>
        /// <returns><c>true</c>, if open was ised, <c>false</c> otherwise.</returns>
        public bool IsOpen()
        {
            return endingTime > 0;
        }

        /// <summary>
        /// 停止倒计时
        /// </summary>
        private void StopCoroutine()
        {
            // 协程的停止
            if (this.coroutineID > 0)
            {
                God.StopFiber(this.coroutineID);
                this.coroutineID = 0;
            }
        }
    }
}
