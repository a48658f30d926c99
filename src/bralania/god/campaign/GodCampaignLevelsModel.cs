/*
 * Each enum getter parses its string again through Enums.ToEnum on every call, and the positions
 * become Vector3 only when asked for. The level state is the one value that changes after loading.
 * It reads LOCK until CampaignOwner copies onto it the state from a chapter or level reply.
 * CampaignLevelInfo reaches all the other config values through this model.
 */
using System.Collections.Generic;
using UnityEngine;
using bralania.god.basal;

namespace bralania.god.campaign
{
    /// <summary>
    /// Config template of a campaign level, read from CampaignLevelsModelConfig. Positions arrive
    /// as x, y, z lists; enum values as their names. The level's state is set from the player's
    /// level info.
    /// </summary>
    public class GodCampaignLevelsModel : ItemModel, CampaignLevelsModel
    {
        /// <summary>
        /// The LOCK default means a level the player has no record for reads as locked and not
        /// passed.
        /// </summary>
        private LevelsState state = LevelsState.LOCK;

        public int ItemID { get; set; }
        public string Alias { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }

        public GodItemType ItemType
        {
            get { return GodItemType.LEVELS; }
        }

        /// <summary>
        /// "NORMAL" or "ELITE".
        /// </summary>
        public string CampaignType { get; set; }

        public string BubbleDesc { get; set; }
        public string ChapterName { get; set; }
        public int Chapter { get; set; }
        public int Section { get; set; }
        public int PosID { get; set; }
        public int MapID { get; set; }

        /// <summary>
        /// "BOSS" or "NORMAL".
        /// </summary>
        public string LevelsType { get; set; }

        public int TotalTimes { get; set; }
        public string MonsterTeam { get; set; }
        public List<int> BoxStarNumList { get; set; }
        public List<string> NormalBoxAwardList { get; set; }
        public List<int> NormalBoxAwardNumList { get; set; }
        public List<string> MiddleBoxAwardList { get; set; }
        public List<int> MiddleBoxAwardNumList { get; set; }
        public List<string> HighBoxAwardList { get; set; }
        public List<int> HighBoxAwardNumList { get; set; }
        public List<string> PassAwardAlias { get; set; }
        public List<string> ChallangeCostAlias { get; set; }
        /// <summary>
        /// This list runs parallel to ChallangeCostAlias, and CampaignLevelInfo reads only its
        /// first entry.
        /// </summary>
        public List<int> ChallangeCostNum { get; set; }
        public int MopUpCostDiamondNum { get; set; }
        public int LimitLevel { get; set; }
        public int MopUpLimitLevel { get; set; }
        public int VipMopLevel { get; set; }
        public List<float> NodePos { get; set; }
        public List<float> SignPos { get; set; }
        public List<float> StarBarPos { get; set; }

        public LevelsState State
        {
            get { return this.state; }
        }

        public void SetState(LevelsState state)
        {
            this.state = state;
        }

        public bool IsBoss()
        {
            // campaign.LevelsType is written out because inside this class the name LevelsType
            // means the string property.
            return Enums.ToEnum<LevelsType>(this.LevelsType) == campaign.LevelsType.BOSS;
        }

        public bool IsPass()
        {
            // Uses the same PASS-or-AWARDED rule as CampaignLevelInfo.IsPass, but reads the state
            // that was copied onto the model.
            return this.state == LevelsState.PASS || this.state == LevelsState.AWARDED;
        }

        public CampaignType GetCampaignType()
        {
            return Enums.ToEnum<CampaignType>(this.CampaignType);
        }

        public Vector3 GetNodePos()
        {
            return ToVector3(this.NodePos);
        }

        public Vector3 GetSignPos()
        {
            return ToVector3(this.SignPos);
        }

        public Vector3 GetStarBarPos()
        {
            return ToVector3(this.StarBarPos);
        }

        private static Vector3 ToVector3(List<float> pos)
        {
            // The list needs at least two entries, and a missing third gives z = 0. For example,
            // [120, -40] gives (120, -40, 0).
            return new Vector3(pos[0], pos[1], pos.Count > 2 ? pos[2] : 0f);
        }
    }
}
