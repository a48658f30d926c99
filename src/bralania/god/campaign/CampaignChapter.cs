/*
 * Holds one chapter's campaign levels keyed by ItemID, plus its star boxes.
 * GetCampaignLevelInfoList returns a new list sorted by section each time. Chapter-wide values
 * such as limit level, box star thresholds and box award aliases and amounts are read from the
 * first level in that order. The three box award lists are built on first request and cached
 * afterwards. IsAllPass checks item models filtered by ChapterNum and the owner's current campaign
 * type rather than the stored level map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.campaign;

namespace bralania.god.campaign
{
    public class CampaignChapter
    {
        private List<Award> normalBoxAwardList;
        private List<Award> middleBoxAwardList;
        private List<Award> highBoxAwardList;

        private Dictionary<int, CampaignLevelInfo> campaignLevelMap;
        private List<CampaignChapterBoxInfo> campaignBoxInfoList;

        public CampaignChapter()
        {
            campaignBoxInfoList = new List<CampaignChapterBoxInfo>();
            campaignLevelMap = new Dictionary<int, CampaignLevelInfo>();
        }

        public int GetCurrChapterLimitLevel()
        {
            if (GetCampaignLevelInfoList().Count > 0)
            {
                return GetCampaignLevelInfoList()[0].GetLimitLevel();
            }

            return 0;
        }

        /// <summary>
        /// Adds a level only if its ItemID is new. A duplicate is ignored, so use
        /// UpdateCampaignLevel to replace one.
        /// </summary>
        public void SetCampaignLevel(CampaignLevelInfo campaignLevelInfo)
        {
            if (!HasLevel(campaignLevelInfo.ItemID))
            {
                campaignLevelMap.Add(campaignLevelInfo.ItemID, campaignLevelInfo);
            }
        }

        public void UpdateCampaignLevel(CampaignLevelInfo campaignLevelInfo)
        {
            if (HasLevel(campaignLevelInfo.ItemID))
            {
                campaignLevelMap[campaignLevelInfo.ItemID] = campaignLevelInfo;
            }
            else
            {
                SetCampaignLevel(campaignLevelInfo);
            }
        }

        /// <summary>
        /// Uses the dictionary indexer, so an ItemID that was never added throws
        /// KeyNotFoundException; call HasLevel first when unsure.
        /// </summary>
        public CampaignLevelInfo GetCampaignLevelByItemID(int itemID)
        {
            return campaignLevelMap[itemID];
        }

        public bool HasLevel(int itemID)
        {
            return campaignLevelMap.ContainsKey(itemID);
        }

        public List<CampaignLevelInfo> GetCampaignLevelInfoList()
        {
            List<CampaignLevelInfo> list = new List<CampaignLevelInfo>();

            foreach (CampaignLevelInfo campaignLevelInfo in campaignLevelMap.Values)
            {
                list.Add(campaignLevelInfo);
            }

            list.Sort(Campare);

            return list;
        }

        public bool IsAllPass()
        {
            // Returns true when the filtered model list is empty, because the loop never runs.
            foreach (CampaignLevelsModel model in GetModelList())
            {
                if (!model.IsPass())
                {
                    return false;
                }
            }

            return true;
        }

        private List<CampaignLevelsModel> GetModelList()
        {
            List<CampaignLevelsModel> list = new List<CampaignLevelsModel>();
            ICollection<CampaignLevelsModel> cList = DomainUtil.ItemModelOwner.getModelList<CampaignLevelsModel>(GodItemType.LEVELS);

            CampaignOwner owner = DomainUtil.CampaignOwner;
            foreach (CampaignLevelsModel model in cList)
            {
                if (model.Chapter.Equals(ChapterNum) && model.GetCampaignType().Equals(owner.CampaignParam.CurrCampaignType))
                {
                    list.Add(model);
                }
            }

            return list;
        }

        /// <summary>
        /// Sorts levels by ascending section. For example, sections 3 and 1 give 2, which puts the
        /// section 1 level first.
        /// </summary>
        private int Campare(CampaignLevelInfo a, CampaignLevelInfo b)
        {
            return a.GetSection() - b.GetSection();
        }

        public void ResetBoxInfoList()
        {
            campaignBoxInfoList.Clear();
        }

        public void SetCampaignBoxInfoList(CampaignChapterBoxInfo campaignChapterBoxInfo)
        {
            campaignBoxInfoList.Add(campaignChapterBoxInfo);
        }

        public List<CampaignChapterBoxInfo> GetCampaignBoxInfoList()
        {
            return campaignBoxInfoList;
        }

        public List<int> GetCurBoxStarNumList()
        {
            if (GetCampaignLevelInfoList().Count > 0)
            {
                return GetCampaignLevelInfoList()[0].GetBoxStarNumList();
            }

            return null;
        }

        /// <summary>
        /// Built once from the first level's alias and amount lists, which are read by the same
        /// index i. Later level updates do not rebuild the cached list.
        /// </summary>
        public List<Award> GetNormalBoxAward()
        {
            if (normalBoxAwardList == null)
            {
                normalBoxAwardList = new List<Award>();

                for (int i = 0; i < GetNormalBoxAwardList().Count; i++)
                {
                    Award award = new Award(GetModel(GetNormalBoxAwardList()[i]).ItemID, GetNormalBoxAwardNumList()[i]);
                    normalBoxAwardList.Add(award);

                }
            }
            return normalBoxAwardList;
        }

        public List<Award> GetMiddleBoxAward()
        {
            if (middleBoxAwardList == null)
            {
                middleBoxAwardList = new List<Award>();

                for (int i = 0; i < GetMiddleBoxAwardList().Count; i++)
                {
                    Award award = new Award(GetModel(GetMiddleBoxAwardList()[i]).ItemID, GetMiddleBoxAwardNumList()[i]);
                    middleBoxAwardList.Add(award);

                }
            }
            return middleBoxAwardList;
        }

        public List<Award> GetHighBoxAward()
        {
            if (highBoxAwardList == null)
            {
                highBoxAwardList = new List<Award>();

                for (int i = 0; i < GetHighBoxAwardList().Count; i++)
                {
                    Award award = new Award(GetModel(GetHighBoxAwardList()[i]).ItemID, GetHighBoxAwardNumList()[i]);
                    highBoxAwardList.Add(award);
                }
            }
            return highBoxAwardList;
        }

        private ItemModel GetModel(string alias)
        {
            return DomainUtil.ItemModelOwner.GetModel(alias);
        }

        private List<string> GetHighBoxAwardList()
        {
            List<string> list = new List<string>();

            if (GetCampaignLevelInfoList().Count > 0)
            {
                return GetCampaignLevelInfoList()[0].GetHighBoxAwardList();
            }

            return list;
        }


        private List<string> GetMiddleBoxAwardList()
        {
            List<string> list = new List<string>();

            if (GetCampaignLevelInfoList().Count > 0)
            {
                return GetCampaignLevelInfoList()[0].GetMiddleBoxAwardList();
            }

            return list;
        }

        private List<string> GetNormalBoxAwardList()
        {
            List<string> list = new List<string>();

            if (GetCampaignLevelInfoList().Count > 0)
            {
                return GetCampaignLevelInfoList()[0].GetNormalBoxAwardList();
            }

            return list;
        }

        private List<int> GetNormalBoxAwardNumList()
        {
            List<int> list = new List<int>();

            if (GetCampaignLevelInfoList().Count > 0)
            {
                return GetCampaignLevelInfoList()[0].GetNormalBoxAwardNumList();
            }

            return list;
        }

        private List<int> GetMiddleBoxAwardNumList()
        {
            List<int> list = new List<int>();

            if (GetCampaignLevelInfoList().Count > 0)
            {
                return GetCampaignLevelInfoList()[0].GetMiddleBoxAwardNumList();
            }

            return list;
        }

        private List<int> GetHighBoxAwardNumList()
        {
            List<int> list = new List<int>();

            if (GetCampaignLevelInfoList().Count > 0)
            {
                return GetCampaignLevelInfoList()[0].GetHighBoxAwardNumList();
            }

            return list;
        }

        /// <summary>
        /// Returns the last entry of the first level's box star threshold list as the chapter's
        /// full star count. For example, [6, 12, 18] gives 18.
        /// </summary>
        public int GetTotalStarNum()
        {
            if (GetCampaignLevelInfoList().Count > 0)
            {
                int count = GetCampaignLevelInfoList()[0].GetBoxStarNumList().Count;
                return GetCampaignLevelInfoList()[0].GetBoxStarNumList()[count - 1];
            }
            return 0;
        }



        /// <summary>
        /// Adds up the stars of boss levels only; other levels contribute nothing.
        /// </summary>
        public int GetCurStarNum()
        {
            int curStarNum = 0;

            foreach (CampaignLevelInfo campaignLevelInfo in GetCampaignLevelInfoList())
            {
                if (campaignLevelInfo.IsBoss())
                {
                    curStarNum += campaignLevelInfo.GetStarNum();
                }
            }

            return curStarNum;
        }

        /// <summary>
        /// True if any box is still unclaimed while the chapter's boss stars already reach that
        /// box's StarNum.
        /// </summary>
        public bool HasBoxAwardGained()
        {
            foreach (CampaignChapterBoxInfo info in GetCampaignBoxInfoList())
            {
                if (!info.Gained && GetCurStarNum() >= info.StarNum)
                {
                    return true;
                }
            }
            return false;
        }

        public int ChapterNum
        {
            get;
            set;
        }

        /// <summary>
        /// IsNormal and IsElite decide the chapter's type from its first level in section order.
        /// Both return false for an empty chapter.
        /// </summary>
        public bool IsNormal()
        {
            if (GetCampaignLevelInfoList().Count > 0)
            {
                return GetCampaignLevelInfoList()[0].GetCampaignType() == CampaignType.NORMAL;
            }
            return false;
        }

        public bool IsElite()
        {
            if (GetCampaignLevelInfoList().Count > 0)
            {
                return GetCampaignLevelInfoList()[0].GetCampaignType() == CampaignType.ELITE;
            }
            return false;
        }
    }
}
