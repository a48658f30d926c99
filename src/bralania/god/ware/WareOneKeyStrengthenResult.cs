/*
 * Collects the per-step results of a one-key strengthen for one fighter and summarises them as the
 * total levels gained and the first and last step.
 */
using bralania.god.basal;
using bralania.god.fighter;
using System.Collections.Generic;
using UnityEngine;

namespace bralania.god.ware
{
    class WareOneKeyStrengthenResult
    {
        public WareOneKeyStrengthenResult()
        {
            WareStrengthenResultList = new List<WareStrengthenResult>();
        }
        /// <summary>
        /// Created empty by the constructor and readable only from outside, so callers fill it
        /// through Add instead of replacing it.
        /// </summary>
        public List<WareStrengthenResult> WareStrengthenResultList
        {
            get;
            private set;
        }

        public Fighter Figther { get; set; }

        /// <summary>
        /// Sums UpLevel over every step; returns 0 for an empty list.
        /// </summary>
        public int GetTotalAddLevel()
        {
            int count = 0;
            foreach(WareStrengthenResult result in WareStrengthenResultList)
            {
                count += result.UpLevel;
            }
            return count;
        }

        /// <summary>
        /// Returns null instead of throwing when no steps were recorded;
        /// GetLastWareStrengthenResult does the same.
        /// </summary>
        public WareStrengthenResult GetFirstWareStrengthenResult()
        {
            if(WareStrengthenResultList.Count > 0)
            {
                return WareStrengthenResultList[0];
            }
            return null;
        }

        public WareStrengthenResult GetLastWareStrengthenResult()
        {
            int count = WareStrengthenResultList.Count;
            if (count > 0)
            {
                return WareStrengthenResultList[count-1];
            }
            return null;
        }
    }
}
