/*
 * Plain holder of six layer root objects that other code sets and reads; nothing here checks them
 * for null.
 */
using UnityEngine;

namespace bralania.god.main {
	/// <summary>
	/// 游戏界面的各层容器（由UIRootController设置）
	/// </summary>
	public class GodUI {
		public GameObject UIPanel { get; set; }
		public GameObject ManorUIPanel { get; set; }
		public GameObject BattlePanel { get; set; }
		public GameObject BoxPanel { get; set; }
		public GameObject GuidePanel { get; set; }
		public GameObject TipsPanel { get; set; }
	}
}
