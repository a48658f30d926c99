/*
 * Holds only the player's own numbers for one level: ID, attempts left, star mark, state and buy
 * counts. Everything else is answered by looking up the level's CampaignLevelsModel through
 * DomainUtil.ItemModelOwner by ItemID. Nothing is cached, so each getter reads the model owner
 * again on every call. The monster and preview-award getters go one step further, to the
 * MonsterTeamModel that the level model names.
 */
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.fighter;
using bralania.god.module.fighter;

namespace bralania.god.campaign
{
    /// <summary>
    /// The player's record of one campaign level, from CampaignLevelsDTO: star mark, state,
    /// attempts left and bought. Everything else comes from the level's config model.
    /// </summary>
    public class CampaignLevelInfo
    {
        public int ItemID { get; set; }

        public int RemainTimers { get; set; }

        public BattleMark Star { get; set; }

        public LevelsState State { get; set; }

        public ActionResult BuyTimeCost { get; set; }

        public int BuyTimes { get; set; }

        public int BuyLimitTimes { get; set; }

        public CampaignLevelsModel GetModel()
        {
            // This lookup runs again on every call instead of being stored, so each getter sees
            // the model owner as it stands now.
            return DomainUtil.ItemModelOwner.GetModel<CampaignLevelsModel>(this.ItemID);
        }

        public int GetStarNum()
        {
            // The star count comes from the BattleMark itself, and this class does no counting.
            return this.Star.GetStarNum();
        }

        public bool IsPass()
        {
            // AWARDED counts as passed too, so a level whose reward has already been taken still
            // reads as cleared.
            return this.State == LevelsState.PASS || this.State == LevelsState.AWARDED;
        }

        public bool IsLock()
        {
            return this.State == LevelsState.LOCK;
        }

        public bool IsBoss()
        {
            return GetModel().IsBoss();
        }

        public CampaignType GetCampaignType()
        {
            return GetModel().GetCampaignType();
        }

        public bool IsNormal()
        {
            // This makes one model lookup, through GetCampaignType; a level that is not NORMAL,
            // such as ELITE, gives false.
            return GetCampaignType() == CampaignType.NORMAL;
        }

        public int GetSection()
        {
            return GetModel().Section;
        }

        public string GetLevelName()
        {
            return GetModel().Name;
        }

        public string GetLevelDesc()
        {
            return GetModel().Desc;
        }

        public int GetLimitLevel()
        {
            return GetModel().LimitLevel;
        }

        /// <summary>
        /// True when the player's level reaches the level's limit level.
        /// </summary>
        public bool IsMatchLimitLevel()
        {
            // For example, with a player level of 20 and a LimitLevel of 20 this gives true, and
            // with a player level of 19 it gives false.
            return DomainUtil.Player.Level >= GetLimitLevel();
        }

        public int GetMopUpLimitLevel()
        {
            return GetModel().MopUpLimitLevel;
        }

        public int GetVipMopLevel()
        {
            return GetModel().VipMopLevel;
        }

        public int GetTotalTimes()
        {
            return GetModel().TotalTimes;
        }

        /// <summary>
        /// The first challenge cost, 0 when the level costs nothing.
        /// </summary>
        public int GetChallangeCostNum()
        {
            List<int> nums = GetModel().ChallangeCostNum;
            // Only the first entry is used, and a null or empty list gives 0 instead of throwing.
            // For example, a ChallangeCostNum of [6, 2] gives 6.
            return nums != null && nums.Count > 0 ? nums[0] : 0;
        }

        public List<int> GetBoxStarNumList()
        {
            return GetModel().BoxStarNumList;
        }

        public List<string> GetNormalBoxAwardList()
        {
            return GetModel().NormalBoxAwardList;
        }

        public List<int> GetNormalBoxAwardNumList()
        {
            return GetModel().NormalBoxAwardNumList;
        }

        public List<string> GetMiddleBoxAwardList()
        {
            return GetModel().MiddleBoxAwardList;
        }

        public List<int> GetMiddleBoxAwardNumList()
        {
            return GetModel().MiddleBoxAwardNumList;
        }

        public List<string> GetHighBoxAwardList()
        {
            return GetModel().HighBoxAwardList;
        }

        public List<int> GetHighBoxAwardNumList()
        {
            return GetModel().HighBoxAwardNumList;
        }

        public List<FighterModel> GetMonsterList()
        {
            // This returns the last monster list of the level's monster team, not every monster of
            // the team.
            return GetMonsterTeamModel().GetLastMonsterList();
        }

        public List<Award> GetPreviewAwardList()
        {
            return GetMonsterTeamModel().GetPreviewAwardList();
        }

        private MonsterTeamModel GetMonsterTeamModel()
        {
            // MonsterTeam is the alias string from the level config, so the team model is looked
            // up by that string and not by an int ID.
            return DomainUtil.ItemModelOwner.GetModel<MonsterTeamModel>(GetModel().MonsterTeam);
        }
    }
}
