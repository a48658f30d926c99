/*
 * Tracks the challenge cooldown and caches the list of totem secret models. SetSpaceTime stores
 * the remaining time, stops any running countdown, starts a new fiber if time remains, and raises
 * the domain-changed event. The fiber subtracts elapsed server time every second and calls
 * SetSpaceTime(0) at the end, which raises the event again. The model list is built from the item
 * model owner on the first request and cached.
 */
using System.Collections;
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.common;
using bralania.core;
using UnityEngine;

namespace bralania.god.totemsecret
{
	/// <summary>
	/// 图腾奥秘信息管理，主要管理cd
	/// </summary>
	class TotemSecretOwner
	{
		/// <summary>
		/// 血量百分比
		/// </summary>
		/// <value>The blood percent.</value>
		public float BloodsPercent { get; set; }

		// cd
		private uint coroutineID;						// 协程ID
		private long spaceTime;							// cd秒数
		private long lastTime;							// 上次时间

		public void SetSpaceTime(long time)				// 初始化开始倒计时
		{
			lastTime = GodClock.GetServerTime();
			spaceTime = time;
			StopCoroutine();

			if (spaceTime > 0L)
			{
				coroutineID = God.RunFiber(CountDown);
			}

            TotemSecretEventsEX.GetTotemSecretEvents(God.Context).onChangedTotemSecretDomain.Trigger(this, null);

		}

		public string GetSpaceTimeDesc()
		{
			return string.Format("挑战冷却：{0}",CommonUtil.GetTimeTextByFormat_1(spaceTime));
		}

		public bool HasSpaceTime()
		{
			return spaceTime > 0L;
		}

		/// <summary>
		/// 倒计时
		/// </summary>
		private IEnumerator CountDown()
		{
			while (spaceTime > 0L)
			{
				long nowTime = GodClock.GetServerTime();		// 服务器时间
				// Subtracts the real elapsed server time rather than a fixed second, so slow
				// frames still count. The value can end below zero before the loop exits.
				spaceTime -= nowTime - lastTime;
				lastTime = nowTime;

				yield return new WaitForSeconds(1.0f);
			}
			SetSpaceTime(0L);
		}
		/// <summary>
		/// 停止协程
		/// </summary>
		private void StopCoroutine()
		{
			// A zero ID means no countdown fiber is recorded.
			if (coroutineID > 0)
			{
				God.StopFiber(coroutineID);
				coroutineID = 0;
			}
		}

		private List<TotemSecretModel> totemSecretList;
		
		public List<TotemSecretModel> GetTotemSecretModelList()
		{
			// Built only once. Later calls return the same list even if the item models change.
			if(totemSecretList == null)
			{
				totemSecretList = new List<TotemSecretModel>();
				var list = DomainUtil.ItemModelOwner.getModelList(GodItemType.TOTEM_SECRET);
				foreach(ItemModel model in list)
				{
					totemSecretList.Add((TotemSecretModel)model);
				}
			}
			return totemSecretList;
		}
	}
}
