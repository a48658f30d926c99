/*
 * WareArmStoreModel is the item model of a fighter's own ware store. It holds the alias lists
 * loaded as data and resolves them into FetterModel and WareModel lists through
 * DomainUtil.ItemModelOwner. Each list is built on its first request and cached. Later requests
 * return that same cached list without checking the aliases again.
 */
namespace bralania.god.ware
{
	using System.Collections.Generic;
	using bralania.god.basal;
	using bralania.god.domain;
	using bralania.god.package;
	using bralania.god.fighter;
	using bralania.god.common;

	/// <summary>
	/// 神器库模型（武将自身拥有的神器库）
	/// </summary>
	public class WareArmStoreModel
		: ItemModel
	{	
		/// <summary>
		/// 配将模型列表
		/// </summary>
		List<FetterModel> FetterModelList;
		/// <summary>
		/// 神器模型列表
		/// </summary>
		List<WareModel> WareModelList;

        #region define property

        /// <summary>
        /// 神器库唯一ID
        /// </summary>
		public int ItemID { get; set; }
        /// <summary>
        /// 神器库别名
        /// </summary>
		public string Alias { get; set; }
        /// <summary>
        /// 神器库类型
        /// </summary>
		public GodItemType ItemType { get { return GodItemType.WARE_ARM_STORE; } }
        /// <summary>
        /// 神器库名称
        /// </summary>
		public string Name { get { return string.Empty; } }
        /// <summary>
        /// 神器描述
        /// </summary>
		public string Desc { get; set; }
        /// <summary>
        /// 神器别名列表
        /// </summary>
		public List<string> WareAliasList { get; set; }
        /// <summary>
        /// 配将别名列表
        /// </summary>
		public List<string> FetterAliasList { get; set; }

        #endregion

        /// <summary>
        /// The first call resolves every fetter alias in list order and caches the result. Later
        /// changes to FetterAliasList are not reflected, and a null FetterAliasList throws on that
        /// first call.
        /// </summary>
        public List<FetterModel> GetFetterModelList ()
		{
			if (FetterModelList==null) {
				FetterModelList = new List<FetterModel>();
				foreach (var alias in FetterAliasList) {
					FetterModelList.Add(DomainUtil.ItemModelOwner.GetModel<FetterModel> (alias));
				}
			}
			return FetterModelList;
		}

        /// <summary>
        /// 获取神器集合
        /// </summary>
        /// <returns></returns>
		public List<WareModel> GetWareModelList()
		{
			// Built and cached like the fetter list; FighterWare.GetWareInfoList iterates it.
			// Callers receive the cached instance itself, so any change they make alters the
			// cache.
			if (WareModelList==null) {
				WareModelList = new List<WareModel>();
				foreach (var alias in WareAliasList) {
					WareModelList.Add(DomainUtil.ItemModelOwner.GetModel<WareModel> (alias));
				}
			}
			return WareModelList;
		}
	}
}
