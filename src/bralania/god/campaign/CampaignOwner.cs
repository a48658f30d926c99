/*
 * Keeps the player's chapters in a two-level map, keyed by campaign type and then by chapter
 * number, together with the CampaignParam that says what the views show. Whole chapters arrive
 * through UpdateCampaignChapter and single levels through UpdateCampaignLevelInfo. Both copy each
 * level's state onto its config model, so the model's State matches the player's record. Each
 * access to the map goes through GetChapters, which makes an empty inner map on first use, so a
 * lookup by type never returns null. Level model lists come straight from the item model owner,
 * not from this map.
 */
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.campaign
{
    /// <summary>
    /// The player's campaign: chapters by type and number, filled from the chapter and level
    /// alterations of the replies, and what the campaign views have selected.
    /// </summary>
    public class CampaignOwner
    {
        /// <summary>
        /// Inner maps are made on demand by GetChapters, and nothing in this class removes one.
        /// </summary>
        private Dictionary<CampaignType, Dictionary<int, CampaignChapter>> chapterMap =
            new Dictionary<CampaignType, Dictionary<int, CampaignChapter>>();

        public CampaignOwner()
        {
            // Starts on NORMAL chapter 1 with item ID 0, so the current-chapter lookups have a
            // type and chapter before any view sets one.
            this.CampaignParam = new CampaignParam(0, 1, CampaignType.NORMAL);
        }

        public CampaignParam CampaignParam { get; set; }

        public int CurrShortcutItemID { get; set; }

        public int CurrSweepItemID { get; set; }

        public bool IsSelectShowSign { get; set; }

        public void UpdateCampaignChapter(CampaignType type, CampaignChapter chapter)
        {
            // A chapter with the same number is replaced whole, so any level the old chapter held
            // and the new one lacks is dropped.
            GetChapters(type)[chapter.ChapterNum] = chapter;
            foreach (CampaignLevelInfo info in chapter.GetCampaignLevelInfoList())
            {
                // The state of each level is pushed onto its config model, so checks on the model
                // side, such as IsPass, agree with the reply.
                info.GetModel().SetState(info.State);
            }
        }

        /// <summary>
        /// Puts the level into the chapter its model names, making the chapter when it is new,
        /// and gives the model the level's state.
        /// </summary>
        public void UpdateCampaignLevelInfo(CampaignLevelInfo info)
        {
            CampaignLevelsModel model = info.GetModel();
            // The chapter's type and number come from the config model, not from the level info.
            CampaignChapter chapter = GetCampaignChapter(model.GetCampaignType(), model.Chapter);
            if (chapter == null)
            {
                chapter = new CampaignChapter();
                chapter.ChapterNum = model.Chapter;
                GetChapters(model.GetCampaignType())[model.Chapter] = chapter;
            }
            chapter.UpdateCampaignLevel(info);
            model.SetState(info.State);
        }

        public CampaignChapter GetCampaignChapter(CampaignType type, int chapterNum)
        {
            CampaignChapter chapter;
            // When the chapter is absent, TryGetValue leaves it null, so callers get null instead
            // of an exception.
            GetChapters(type).TryGetValue(chapterNum, out chapter);
            return chapter;
        }

        public List<CampaignChapter> GetCampaignChapterList(CampaignType type)
        {
            // Dictionary key order is not defined, so the keys are sorted first. For example, keys
            // 3, 1 and 2 give chapters 1, 2 and 3.
            List<int> nums = new List<int>(GetChapters(type).Keys);
            nums.Sort();
            List<CampaignChapter> list = new List<CampaignChapter>();
            foreach (int num in nums)
            {
                list.Add(GetChapters(type)[num]);
            }
            return list;
        }

        public bool HasChapter(CampaignType type, int chapterNum)
        {
            return GetChapters(type).ContainsKey(chapterNum);
        }

        public CampaignChapter GetCurrCampaignChapter()
        {
            return GetCampaignChapter(this.CampaignParam.CurrCampaignType, this.CampaignParam.CurrChapter);
        }

        /// <summary>
        /// The latest chapter the player has of this type, 1 when none.
        /// </summary>
        public int GetCurrChapterByType(CampaignType type)
        {
            // Starting at 1 also means no chapter number below 1 can ever be returned.
            int max = 1;
            foreach (int num in GetChapters(type).Keys)
            {
                if (num > max)
                {
                    max = num;
                }
            }
            return max;
        }

        public int GetNextChapter()
        {
            // There is no bounds check here; HasNextChapter tells whether the result exists.
            return this.CampaignParam.CurrChapter + 1;
        }

        public int GetPrevChapter()
        {
            // From chapter 1 this gives 0, and HasPrevChapter is false unless a chapter 0 is
            // stored.
            return this.CampaignParam.CurrChapter - 1;
        }

        public bool HasNextChapter()
        {
            return HasChapter(this.CampaignParam.CurrCampaignType, GetNextChapter());
        }

        public bool HasPrevChapter()
        {
            return HasChapter(this.CampaignParam.CurrCampaignType, GetPrevChapter());
        }

        public bool IsNormal()
        {
            return this.CampaignParam.CurrCampaignType == CampaignType.NORMAL;
        }

        public bool IsElite()
        {
            return this.CampaignParam.CurrCampaignType == CampaignType.ELITE;
        }

        public bool HasCurrCampaignBoxAwardGained()
        {
            CampaignChapter chapter = GetCurrCampaignChapter();
            // If the current chapter has not arrived yet, it counts as having no box award gained.
            return chapter != null && chapter.HasBoxAwardGained();
        }

        /// <summary>
        /// The stars of all chapters of this type.
        /// </summary>
        public int GetCurPassTotalStarNum(CampaignType type)
        {
            int total = 0;
            foreach (CampaignChapter chapter in GetChapters(type).Values)
            {
                foreach (CampaignLevelInfo info in chapter.GetCampaignLevelInfoList())
                {
                    // For example, two chapters whose levels hold 3, 2 and 1 stars give 6.
                    total += info.GetStarNum();
                }
            }
            return total;
        }

        /// <summary>
        /// The player's record of this level, or null when the player has none yet.
        /// </summary>
        public CampaignLevelInfo GetCampaignLevelInfo(CampaignLevelsModel model)
        {
            CampaignChapter chapter = GetCampaignChapter(model.GetCampaignType(), model.Chapter);
            // HasLevel is checked first, so GetCampaignLevelByItemID is only reached for a level
            // the chapter holds.
            if (chapter != null && chapter.HasLevel(model.ItemID))
            {
                return chapter.GetCampaignLevelByItemID(model.ItemID);
            }
            return null;
        }

        public bool IsOpenCampaignLevel(CampaignLevelsModel model)
        {
            CampaignLevelInfo info = GetCampaignLevelInfo(model);
            // A level with no record counts as closed, just like one in the LOCK state.
            return info != null && !info.IsLock();
        }

        /// <summary>
        /// The level models of a chapter, in section order.
        /// </summary>
        public List<CampaignLevelsModel> GetCampaignLevelsModelList(int chapterNum, CampaignType type)
        {
            List<CampaignLevelsModel> list = new List<CampaignLevelsModel>();
            // Every LEVELS model is scanned on each call. The player's chapter map plays no part,
            // so levels the player has not reached are included.
            foreach (CampaignLevelsModel model in DomainUtil.ItemModelOwner.getModelList<CampaignLevelsModel>(GodItemType.LEVELS))
            {
                if (model.Chapter == chapterNum && model.GetCampaignType() == type)
                {
                    list.Add(model);
                }
            }
            // The subtraction comparer sorts by ascending section. For example, sections 3, 1 and
            // 2 come out as 1, 2 and 3.
            list.Sort((a, b) => a.Section - b.Section);
            return list;
        }

        /// <summary>
        /// The map of a chapter of the current type.
        /// </summary>
        public int GetMapID(int chapterNum)
        {
            // Takes the map of the lowest-section level. A chapter with no level models makes
            // index 0 throw ArgumentOutOfRangeException.
            return GetCampaignLevelsModelList(chapterNum, this.CampaignParam.CurrCampaignType)[0].MapID;
        }

        private Dictionary<int, CampaignChapter> GetChapters(CampaignType type)
        {
            Dictionary<int, CampaignChapter> chapters;
            // The new inner map is stored before it is returned, so writes made through the
            // returned map land in chapterMap.
            if (!this.chapterMap.TryGetValue(type, out chapters))
            {
                chapters = new Dictionary<int, CampaignChapter>();
                this.chapterMap[type] = chapters;
            }
            return chapters;
        }
    }
}
