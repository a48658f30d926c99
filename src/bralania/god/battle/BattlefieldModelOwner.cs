/*
 * Makes battlefield models reachable by ID and answers lookups, using the first model in the
 * constructor's list as the fallback for unknown IDs.
 */
namespace bralania.god.battle {
    using bralania.core;
    using bralania.god.common;
    using System.Collections.Generic;

    public class BattlefieldModelOwner {
        private BattlefieldModel defaultModel;
        private Dictionary<int, BattlefieldModel> modelMap = new Dictionary<int, BattlefieldModel>();

        public BattlefieldModelOwner(IList<BattlefieldModel> battlefieldList) {
            // 设定默认模型
            if (battlefieldList.Count > 0) {
                // An empty list leaves the default null, so Default and any missed lookup return
                // null.
                defaultModel = battlefieldList[0];
            }

            // 建立ID和模型之间的映射
            foreach (var battlefield in battlefieldList) {
                // A repeated ID keeps the later model in the map, while the default stays the
                // first element.
                modelMap[battlefield.ID] = battlefield;
            }
        }

        public BattlefieldModel Default { get { return defaultModel; } }

        public BattlefieldModel GetOrDefault(int id) {
            BattlefieldModel ret;
            if (!modelMap.TryGetValue(id, out ret)) {
                ret = defaultModel;
            }
            return ret;
        }
    }
}
