/*
 * Stores level-right models keyed by player level, keeping the first model added for a level and
 * ignoring later duplicates.
 */
using System.Collections.Generic;

namespace bralania.god.player
{
	/// <summary>
	/// 玩家等级权利数据模型拥有者
	/// </summary>
    public class LevelRightOwner
    {
        private Dictionary<int, LevelRightModel> modelMap
            = new Dictionary<int, LevelRightModel>();

        public void AddModel(LevelRightModel model)
        {
            if (!modelMap.ContainsKey(model.Level))
            {
                modelMap[model.Level] = model;
            }
        }

        public bool HasRightModel(int level)
        {
            return modelMap.ContainsKey(level);
        }

        /// <summary>
        /// Throws KeyNotFoundException for a level with no model, so check HasRightModel first.
        /// </summary>
        public LevelRightModel GetRightModel(int level)
        {
            return modelMap[level];
        }
    }
}
