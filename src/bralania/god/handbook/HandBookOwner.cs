/*
 * Records the distinct item IDs the player has collected for the handbook. It answers membership
 * checks and counts equipment.
 */
using System;
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.handbook
{
    class HandBookOwner
    {
        private List<int> hadGetedList = new List<int>();

        public void AddHadGeted(int itemID)
        {
            // Duplicate IDs are skipped, so each ID appears once.
            if(!CheckHadGeted(itemID))
            {
                hadGetedList.Add(itemID);
            }
        }

        /// <summary>
        /// Counts collected IDs whose item model has type GOODS, looking each ID up again on every
        /// call.
        /// </summary>
        public int HadGetedEquipNum()
        {
            int num = 0;
            foreach (var itemID in hadGetedList)
            {
                if (DomainUtil.ItemModelOwner.GetModel(itemID).ItemType.Equals(GodItemType.GOODS))
                {
                    num++;
                }
            }
            return num;
        }

        public bool CheckHadGeted(int itemID)
        {
            return hadGetedList.Contains(itemID);
        }
    }
}
