/*
 * Data for one campaign level, extending ItemModel, with a LevelsState that SetState can change.
 * It describes chapter, section, position and map, and has boss and pass checks. Box rewards come
 * in three tiers, each as an award list paired with a count list, and challenge costs are paired
 * the same way. It also holds the mop-up diamond cost, the level limits, and scene positions as
 * Vector3 values.
 */
using UnityEngine;
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.campaign
{
    public interface CampaignLevelsModel : ItemModel
    {
        LevelsState State { get; }

        bool IsBoss();

        bool IsPass();

        CampaignType GetCampaignType();

        void SetState(LevelsState state);

        string BubbleDesc { get; }

        string ChapterName { get; }

        int Chapter { get; }

        int Section { get; }

        int PosID { get; }

        int MapID { get; }

        /// <summary>
        /// This is a string, even though a LevelsType enum exists in this namespace.
        /// </summary>
        string LevelsType { get; }

        int TotalTimes { get; }

        string MonsterTeam { get; }

        List<int> BoxStarNumList { get; }

        List<string> NormalBoxAwardList { get; }

        List<int> NormalBoxAwardNumList { get; }

        List<string> MiddleBoxAwardList { get; }

        List<int> MiddleBoxAwardNumList { get; }

        List<string> HighBoxAwardList { get; }

        List<int> HighBoxAwardNumList { get; }

        List<string> PassAwardAlias { get; }

        List<string> ChallangeCostAlias { get; }

        List<int> ChallangeCostNum { get; }

        int MopUpCostDiamondNum { get; }

        int LimitLevel { get; }

        int MopUpLimitLevel { get; }

        int VipMopLevel { get; }

        Vector3 GetNodePos();

        Vector3 GetSignPos();

        Vector3 GetStarBarPos();

    }
}
