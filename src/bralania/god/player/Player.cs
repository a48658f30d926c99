/*
 * Represents the local player on top of BasePlayer, holding the rename cost, union membership and
 * the list of union applications. Experience, cap and level are not stored; each read goes to the
 * lord fighter, which is the first LORD fighter in the fighter owner. The VIP level is read from
 * the VIP owner.
 */
using bralania.god.basal;
using System.Collections.Generic;
using bralania.god.fighter;

namespace bralania.god.player
{
    public class Player : BasePlayer
    {
        public Player()
        {
            applyUnionIDList = new List<long>();
        }

        private List<long> applyUnionIDList;

        /******属性*******/ 

        /// <summary>
        /// 改名花费
        /// </summary>
        public ActionResult RenameCost { get; set; }

        /// <summary>
        /// 申请联盟ID列表 
        /// </summary>
        public List<long> GetApplyUnionIDList()
        {
            return this.applyUnionIDList;
        }

        public void SetApplyUnionIDList(List<long> list)
        {
            // An empty list is ignored and leaves the current applications in place; a non-empty
            // one replaces them, copied item by item.
            if (list.Count > 0)
            {
                this.ClearApplyUnionIDList();
                foreach (long l in list)
                {
                    this.applyUnionIDList.Add(l);
                }
            }
        }

        public void ClearApplyUnionIDList()
        {
            this.applyUnionIDList.Clear();
        }

        public void AddApplyUnionID(long id)
        {
            this.applyUnionIDList.Add(id);
        }

        /// <summary>
        /// 拥有联盟 
        /// </summary>
        public long UnionID { get; set; }

		/// <summary>
		/// 经验值
		/// </summary>
		public long Exp
		{
			get
			{
				return GetLord().Exp;
			}
		}

		/// <summary>
		/// 最大经验值
		/// </summary>
		public long MaxExp
		{
			get
			{
				return GetLord().MaxExp;
			}
		}

        /// <summary>
        /// 玩家主将等级 
        /// </summary>
        public override int Level
        {
            get 
            {
                return this.GetLord().Level;
            }
        }

		/// <summary>
		/// 获取玩家主将
		/// </summary>
		public Fighter GetLord()
		{
			List<Fighter> fighterList = DomainUtil.FighterOwner.GetFighterList(
				FighterType.LORD);
			
			// An empty lord list makes this index throw, and Exp, MaxExp and Level all pass
			// through here.
			return fighterList[0];
		}
		
        /// <summary>
        /// 从玩家的VIP信息中获得 
        /// </summary>
        public override int VipLevel
        {
            get
            {
                return DomainUtil.VIPOwner.Level;
            }
        }

        /// <summary>
        /// 是否拥有联盟 
        /// </summary>
        /// <returns></returns>
        public bool HasUnion()
        {
            // A UnionID of -1 means no union; any other value, including 0, counts as having one.
            return !(this.UnionID == -1);
        }

        /// <summary>
        /// 是否申请了联盟
        /// </summary>
        /// <returns></returns>
        public bool HasApplyUnion()
        {
            return GetApplyUnionIDList().Count > 0;
        }
    }
}
