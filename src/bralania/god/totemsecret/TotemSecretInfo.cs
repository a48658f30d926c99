/*
 * Holds one totem secret stage: its item id, index, open flag and current formation. HP and MP
 * totals are sums over the formation's fighters, and the HP percent turns them into the fraction
 * of HP lost. The level limit, preview awards and name come from the stage's TotemSecretModel,
 * looked up by ItemID.
 */
using System;
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.fighter;
using bralania.god.common;

namespace bralania.god.totemsecret
{
	/// <summary>
	/// 图腾奥秘段信息
	/// </summary>
	class TotemSecretInfo
	{
        public int ItemID { get; set; }

		// 段位标识
		public int Index { get;set; }
		// 开启
		public bool Open { get; set; }
		// 当前布阵
		public FighterFormation Formation { set; get; }
		
		// 当前血量百分比
		private float curHPPCT;
		// 上一次血量百分比
		private float oldHPPCT;

		public TotemSecretInfo()
		{
		}

		/// <summary>
		/// Each call moves the last value into oldHPPCT, so GetOldHPPercent returns the value
		/// before this call. For example, fighters at 300 HP with max total 399 (400 counting the
		/// base 1) give 1 - 300/400 = 0.25. An empty formation gives 1 - 0/1 = 0.
		/// </summary>
		public float GetHPPercent()
		{
			oldHPPCT = curHPPCT;
            curHPPCT = 1 - (float)GetCurrFighterFormationHP() / (float)GetFighterFormationMaxHP();

			// A previous value of 0 (the first call, or no HP lost) is replaced by the current
			// one, so that call reports no change.
			if (oldHPPCT == 0)
				oldHPPCT = curHPPCT;

			return curHPPCT;
		}

		public float GetOldHPPercent()
		{
			return oldHPPCT;
		}

		/// <summary>
		/// 当前布阵中所有武将的血量
		/// </summary>
		/// <returns>The curr fighter formation HP.</returns>
		public int GetCurrFighterFormationHP()
		{
			int sum = 0;
			if (Formation != null)
			{
				var flist = Formation.GetFighterList();
				foreach(FighterInfo ftInfo in flist)
				{
					sum += ftInfo.HP;
				}
			}
			return sum;
		}

		public int GetCurrFighterFormaitonMP()
		{
			int sum = 0;
			if (Formation != null)
			{
				var flist = Formation.GetFighterList();
				foreach(FighterInfo ftInfo in flist)
				{
					sum += ftInfo.MP;
				}
			}
			return sum;
		}

		public int GetFighterFormationMaxHP()
		{
			// Starting at 1 keeps the HP percent divisor above zero, so the returned total is one
			// more than the fighters' real sum.
			int sum = 1;
			if (Formation != null)
			{
				var flist = Formation.GetFighterList();
				foreach(FighterInfo ftInfo in flist)
				{
					sum += ftInfo.MaxHP;
				}
			}
			return sum;
		}

		public int GetFighterFormationMaxMP()
		{
			// Starts at 1, like the HP total, so the result is one more than the fighters' MaxMP
			// sum.
			int sum = 1;
			if (Formation != null)
			{
				var flist = Formation.GetFighterList();
				foreach(FighterInfo ftInfo in flist)
				{
					sum += ftInfo.MaxMP;
				}
			}
			return sum;
		}

		/// <summary>
		/// 获取段位通关后的图腾奥秘的等级限制
		/// </summary>
		/// <returns>The limit level.</returns>
		public int GetLimitLevel()
		{
            return GetTotemSecretModel().LimitLevel;
		}

		/// <summary>
		/// 检查玩家等级是否满足图腾奥秘的等级限制
		/// </summary>
		/// <returns><c>true</c>, if the level matches, <c>false</c> otherwise.</returns>
		public bool IsMatchLevel()
		{
			return DomainUtil.Player.Level >= GetLimitLevel();
		}

		/// <summary>
		/// 获取第一次奖励
		/// </summary>
		/// <returns>The preview award list.</returns>
		public List<Award> GetPreviewAwardList()
		{
            return GetTotemSecretModel().GetPreviewAwardList();
		}

		/// <summary>
		/// 获取名称
		/// </summary>
		/// <returns>The totem name.</returns>
		public string GetTotemName()
		{
            return GetTotemSecretModel().Name;
		}

		private TotemSecretModel GetTotemSecretModel()
		{
			var owner = God.GetDomain<ItemModelOwner>();
            return owner.GetModel<TotemSecretModel>(ItemID);
		}
	}
}
