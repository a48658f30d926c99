/*
 * One sign-in reward entry, with its item ID, day number, item type, state and reward pack. The
 * state decides whether the reward is claimable or already claimed. A double reward applies when
 * DoubleAwardVipLevel is set and the player's VIP level reaches it. GetOwner picks the owner by
 * item type.
 */
using System;
using bralania.god.basal;

namespace bralania.god.activity
{
    /// <summary>
    /// 签到
    /// </summary>
    public class Sign
    {
        /// <summary>
        /// 签到物品ID
        /// </summary>
        public int ItemID
        {
            set;
            get;
        }

        /// <summary>
        /// 签到天数
        /// </summary>
        public int SignNum
        {
            set;
            get;
        }

        /// <summary>
        /// 物品类型
        /// </summary>
        public GodItemType GodItemType
        {
            get;
            set;
        }

        /// <summary>
        /// 签到状态
        /// </summary>
        public SignState State
        {
            set;
            get;
        }

        /// <summary>
        /// 是否双倍奖励
        /// </summary>
        public bool DoubleAward
        {
            get
            {
                // Two checks in turn: the entry must have a double level at all, then the player's
                // VIP level must reach it. For example, a level of 3 with VIP 5 gives true.
                if (HasDoubleAward())
                {
                    if (DomainUtil.Player.VipLevel >= DoubleAwardVipLevel)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 当前是否有双倍奖励
        /// </summary>
        /// <returns></returns>
        public bool HasDoubleAward()
        {
            // -1 means the entry has no double reward. Any other value, including 0, means it
            // does.
            return DoubleAwardVipLevel != -1;
        }

        /// <summary>
        /// 成为双倍奖励需要的等级
        /// </summary>
        public int DoubleAwardVipLevel
        {
            get;
            set;
        }

        /// <summary>
        /// 奖励包
        /// </summary>
        public AwardPack AwardPack
        {
            get;
            set;
        }

        /// <summary>
        /// 是否已领取
        /// </summary>
        public bool Rewarded
        {
            get
            {
                // Only REWARDED counts as claimed. Every other state gives false.
                return State.Equals(bralania.god.activity.SignState.REWARDED);
            }
        }

        /// <summary>
        /// 当前是否可以领取
        /// </summary>
        public bool CanGetAward
        {
            get
            {
                // Only FINISHED counts as claimable. REWARDED and all other states give false.
                return State.Equals(bralania.god.activity.SignState.FINISHED);
            }
        }

        /// <summary>
        /// 获取签到拥有者
        /// </summary>
        /// <returns></returns>
        private SignOwner GetOwner()
        {
            // SIGN items belong to the SignOwner registered as a domain in God. Every other item
            // type is sent to DomainUtil.OpenGiftOwner.
            if (bralania.god.basal.GodItemType.SIGN.Equals(GodItemType))
            {
                //如果属于签到物品
                return God.GetDomain<SignOwner>();
            }
            else
            {
                //开服豪礼
                return DomainUtil.OpenGiftOwner;
            }
        }
    }
}
