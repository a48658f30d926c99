/*
 * Plain data for one chapter star box: its position, whether it has been claimed, the star count
 * that unlocks it, an action ID and its awards. CampaignChapter.HasBoxAwardGained compares Gained
 * and StarNum against the chapter's earned stars.
 */
using System;
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.campaign {
    public class CampaignChapterBoxInfo {

        public CampaignChapterBoxInfo() {
        }

        public int Index
        {
            get;
            set;
        }

        public bool Gained
        {
            get;
            set;
        }

        public int BoxActionID
        {
            get;
            set;
        }


        public int StarNum
        {
            get;
            set;
        }

        public List<Award> AwardList
        {
            get;
            set;
        }
    }
}
