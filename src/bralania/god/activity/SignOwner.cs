/*
 * Holds sign entries both in arrival order and in a map by ItemID. It also holds the number of
 * days signed. It answers whether any entry is claimable, whether all entries are claimed, and
 * whether the entry with the highest day number is claimed.
 */
using System;
using System.Collections.Generic;

namespace bralania.god.activity
{
    /// <summary>
    /// 签到拥有者
    /// </summary>
    class SignOwner
    {
        /// <summary>
        /// The same Sign objects appear in both collections.
        /// </summary>
        List<Sign> signList = new List<Sign>();
        Dictionary<int, Sign> signMap = new Dictionary<int, Sign>();

        /// <summary>
        /// 已签到天数
        /// </summary>
        public int SignNum
        {
            set;
            get;
        }

        /// <summary>
        /// 增加签到物品
        /// </summary>
        /// <param name="sign"></param>
        public void AddSign(Sign sign)
        {
            signList.Add(sign);
            // The list is appended before the map. A duplicate ItemID makes Dictionary.Add throw
            // after the entry is already in the list.
            signMap.Add(sign.ItemID, sign);
        }

        /// <summary>
        /// 获取签到物品列表
        /// </summary>
        /// <returns></returns>
        public List<Sign> GetSignList()
        {
            // Returns the live list, not a copy.
            return signList;
        }

        /// <summary>
        /// 获取签到
        /// </summary>
        /// <param name="itemID"></param>
        /// <returns></returns>
        public Sign GetSign(int itemID)
        {
            return signMap[itemID];
        }

        /// <summary>
        /// 当前是否有可签到的
        /// </summary>
        /// <returns></returns>
        public bool HasFinished()
        {
            // True as soon as any entry is in the FINISHED state.
            foreach (Sign sign in GetSignList())
            {
                if (sign.CanGetAward)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 当前是否完成所有的签到
        /// 因为服务器返回时没排序，所以肯定不能取signlist最后一个
        /// </summary>
        /// <returns></returns>
        public bool IsAllFinished()
        {
            // An empty list gives false, so having no entries does not count as all claimed.
            if (signList.Count > 0)
            {
                foreach (Sign sign in signList)
                {
                    if (!sign.Rewarded)
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 10天的领取情况
        /// </summary>
        /// <returns></returns>
        public bool IsFinalSignRewarded()
        {
            // This is the same list object, not a copy, so sorting here reorders signList itself
            // for every later caller.
            List<Sign> cSignList = signList;
            cSignList.Sort(CompareBySignNum);
            if (cSignList.Count > 0)
            {
                // After the ascending sort, the last entry has the highest SignNum, which is the
                // final day.
                return cSignList[cSignList.Count - 1].Rewarded;
            }
            return false;
        }

        private int CompareBySignNum(Sign a, Sign b)
        {
            // Ascending by day number: day 2 comes before day 10.
            return a.SignNum - b.SignNum;
        }

        /// <summary>
        /// 清除
        /// </summary>
        public void Clear()
        {
            // Both collections are emptied. SignNum keeps its value.
            signList.Clear();
            signMap.Clear();
        }
    }
}
