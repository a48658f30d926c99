/*
 * Keeps the player's trials keyed by item ID. Each trial is added or replaced through UpdateTrial.
 * Readers get a fresh list sorted by ascending ID. It also holds the trial chosen when the
 * formation screen was last opened from a trial entry.
 */
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.server;
namespace bralania.god.trial
{
    public  class TrialOwner
    {
        private Dictionary<int, TrialInfo> trialMap;
        private List<TrialInfo> trialList;

        public TrialOwner()
        {
            this.trialList = new List<TrialInfo>();
            this.trialMap = new Dictionary<int, TrialInfo>();
        }

        public void ClearTrialMap()
        {
            trialMap.Clear();
        }
        public TrialInfo GetTrialByItemID(int itemID)
        {
            if (this.HasTrial(itemID))
            {
                return this.trialMap[itemID];
            }
            return null;
        }
        /// <summary>
        /// Inserts a new trial or replaces the stored one with the same ItemID, so each ID maps to
        /// at most one trial.
        /// </summary>
        public void UpdateTrial(TrialInfo trialInfo)
        {
            if (this.HasTrial(trialInfo.ItemID))
            {
                this.trialMap[trialInfo.ItemID] = trialInfo;
            }
            else
            {
                this.trialMap.Add(trialInfo.ItemID, trialInfo);
            }
        }
        public bool HasTrial(int itemID)
        {
            return trialMap.ContainsKey(itemID);
        }
        /// <summary>
        /// Returns a new list on each call, so sorting or changing it does not affect the stored
        /// map.
        /// </summary>
        public List<TrialInfo> GetTrialList()
        {
            List<TrialInfo> basalTrialList = new List<TrialInfo>();
            foreach (TrialInfo trialInfo in this.trialMap.Values)
            {
                basalTrialList.Add(trialInfo);
            }
            basalTrialList.Sort(CompareByItemID);
            return basalTrialList;
        }

        /// <summary>
        /// Sorts in ascending order. For example, IDs 7 and 3 give 4, so 3 comes first.
        /// </summary>
        private int CompareByItemID(TrialInfo a, TrialInfo b)
        {
            return a.ItemID - b.ItemID;
        }

        public TrialInfo SelectTrialInfo
        {
            get; set;
        }
    }
}
