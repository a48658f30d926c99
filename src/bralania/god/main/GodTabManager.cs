using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.main;

namespace bralania.god.main {

    /// <summary>
    /// 标签管理器，注：所有 GodTab 类型的变量包括数据内容都需要先进行注册才能使用，注册是在 View 相关的类中
    /// <see cref="bralania.god.view.PackageView">bralania.god.view.PackageView</see>
    /// </summary>
    public class GodTabManager {

        /* 存储所有标签 */
        private Dictionary<GodTabType, GodTab> tabMap = new Dictionary<GodTabType, GodTab>();

        /// <summary>
        /// The private constructor keeps INS as the only instance; there is no locking, so the
        /// class is meant for a single thread.
        /// </summary>
        private GodTabManager() {}

        /// <summary>
        /// 实例
        /// </summary>
        private static readonly GodTabManager INS = new GodTabManager();

        /// <summary>
        /// 获取 GodTabManager 实例对象
        /// </summary>
        /// <returns>GodTabManager 实例对象</returns>
        public static GodTabManager Get() {
            return INS;
        }

        /// <summary>
        /// 注册标签
        /// </summary>
        /// <param name="type">标签类型</param>
        /// <param name="itemTypeList">标签类型包含的子标签类型列表</param>
        public void AddTab(GodTabType type, List<GodTabItemType> itemTypeList) {
            // Registering the same type twice keeps the first tab and ignores the new item list.
            if (!tabMap.ContainsKey(type)) {
                tabMap.Add(type, GodTab.Create(type, itemTypeList));
            }
        }

        /// <summary>
        /// 判断是否存在指定类型的标签
        /// </summary>
        /// <param name="type">标签类型</param>
        /// <returns>真：存在，假：不存在</returns>
        public bool HasTab(GodTabType type) {
            return tabMap.ContainsKey(type);
        }

        /// <summary>
        /// 设置指定类型的标签选择索引
        /// </summary>
        /// <param name="type">标签类型</param>
        /// <param name="index">索引</param>
        public void SelectTab(GodTabType type, int index) {
            // Selecting an unregistered tab does nothing instead of throwing.
            if (tabMap.ContainsKey(type)) {
                tabMap[type].SelectTab(index);
            }
        }

        /// <summary>
        /// 设置指定类型的标签选择类型
        /// </summary>
        /// <param name="type">标签类型</param>
        /// <param name="itemType">子标签类型</param>
        public void SelectTab(GodTabType type, GodTabItemType itemType) {
            if (tabMap.ContainsKey(type)) {
                tabMap[type].SelectedItemType = itemType;
            }
        }

        /// <summary>
        /// 获取指定类型的标签选择类型
        /// </summary>
        /// <param name="type">标签类型</param>
        /// <returns>子标签类型</returns>
        public GodTabItemType GetSelectedItemType(GodTabType type) {
            if (tabMap.ContainsKey(type)) {
                return tabMap[type].SelectedItemType;
            }

            // Unregistered tab types read as NULL, so callers cannot tell this apart from "nothing
            // selected".
            return GodTabItemType.NULL;
        }
    }
}
