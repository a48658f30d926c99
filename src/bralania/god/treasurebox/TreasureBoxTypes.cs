/*
 * Maps treasure box types to the resource that counts their free opens; only diamond and gold
 * boxes have one.
 */
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.treasurebox {
    public static class TreasureBoxTypes {

        private static Dictionary<TreasureBoxType, ED1<ResourcesType>> resMap;

        static TreasureBoxTypes() {
            Dictionary<TreasureBoxType, ED1<ResourcesType>> dic = new Dictionary<TreasureBoxType, ED1<ResourcesType>>();
            dic.Add(TreasureBoxType.DIAMOND, ED1<ResourcesType>.N(ResourcesType.DIAMOND_BOX_FREE_TIMES));
            dic.Add(TreasureBoxType.GOLD, ED1<ResourcesType>.N(ResourcesType.GOLD_BOX_FREE_TIMES));
            resMap = dic;

        }

        public static bool HasResType(this TreasureBoxType self) {

            return resMap.ContainsKey(self);
        }

        public static ResourcesType GetResType(this TreasureBoxType self) {

            // Throws for unmapped types such as the ten-pull boxes; HasResType can check
            // beforehand.
            return resMap[self].V1;
        }
    }
}
