using System.Collections.Generic;

namespace bralania.god.player
{
	/// <summary>
	/// 玩家等级权利数据模型
	/// </summary>
    public class LevelRightModel
    {
        /// <summary>
        /// 玩家等级
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// 玩家体力
        /// </summary>
        public int Energy { get; set; }

        /// <summary>
        /// 玩家最大体力
        /// </summary>
        public int MaxEnergy { get; set; }

        /// <summary>
        /// 主将等级
        /// </summary>
        public int FighterLevel { get; set; }

        /// <summary>
        /// 开通的模块名列表
        /// </summary>
        public List<string> OpenedModuleList { get; set; }
    }
}
