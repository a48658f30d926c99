/*
 * Turns successful expedition server responses into client state on the shared ExpeditionOwner.
 * Info and reset responses both go to GetExpeditonInfo, which clears both level maps, rebuilds
 * them from the DTO, copies revive and reset values, and then fires OnChangedExpeditionInfo. A
 * normal-level award response only replaces ChallangeAwardList, which the chest panel lays out. A
 * challenge-level award response also rebuilds the challenge level map.
 */
using UnityEngine;
using bralania.god.server;
using bralania.god.basal;
using bralania.god.campaign;
using dto;

namespace bralania.god.expedition
{
    class ExpeditionSOHandler : SOHandler
    {

        protected override void OnInit()
        {
            AddListen(ExpeditionService.OPERATION_ID_GetExpeditionInfo, GetExpeditonInfo, SOListenType.SUCCEED);
            // A reset is parsed as the same ExpeditionDTO as an info request, so one handler
            // serves both operations.
            AddListen(ExpeditionService.OPERATION_ID_ResetExpedition, GetExpeditonInfo, SOListenType.SUCCEED);
            AddListen(ExpeditionService.OPERATION_ID_GainLevelsAward, GetGainLevelsAward, SOListenType.SUCCEED);
            AddListen(ExpeditionService.OPERATION_ID_GainChallangeLevelsAward, GetExpeditionChallangeLevelInfo, SOListenType.SUCCEED);
        }

        /// <summary>
        /// Only the award list is stored. Level states for normal levels are updated locally by the
        /// chest panel.
        /// </summary>
        private void GetGainLevelsAward(GodResponse response)
        {
            if (response.Succeed)
            {
                var dto = response.GetDTO<AwardListDTO>();
                var expeditionOwner = DomainUtil.ExpeditionOwner;
                expeditionOwner.ChallangeAwardList = AwardList.Create(dto);
            }
        }

        private void GetExpeditionChallangeLevelInfo(GodResponse response)
        {
            if (response.Succeed)
            {
                var dto = response.GetDTO<ExpeditionChallangeAwardDTO>();
                var expeditionOwner = DomainUtil.ExpeditionOwner;
                expeditionOwner.ChallangeAwardList = AwardList.Create(dto.award);
                // The map is cleared before refilling, so levels missing from the response are
                // dropped. If the list is null, the map stays empty.
                expeditionOwner.ClearExpeditionChallangeLevelMap();
                if (dto.levelsList != null && dto.levelsList.challangeLevelsList != null)
                {
                    foreach (var challangeLevelDTO in dto.levelsList.challangeLevelsList)
                    {
                        expeditionOwner.UpdateExpeditionChallangeLevel(SetExpeditionChallangeLevelsInfo(challangeLevelDTO));
                    }
                }
            }
        }

        private void GetExpeditonInfo(GodResponse response)
        {
            if (response.Succeed)
            {
                var dto = response.GetDTO<ExpeditionDTO>();
                var expeditionOwner = DomainUtil.ExpeditionOwner;

                // Both maps are cleared first, so a null list in the response leaves its map empty
                // rather than holding old entries.
                expeditionOwner.ClearExpeditionChallangeLevelMap();
                expeditionOwner.ClearExpeditionLevelMap();

                // challangeLevelsList itself is null-checked here, like
                // levelsList just below.
                if (dto.challangeLevelsList != null && dto.challangeLevelsList.challangeLevelsList != null)
                {
                    foreach (var challangeLevelDTO in dto.challangeLevelsList.challangeLevelsList)
                    {
                        expeditionOwner.UpdateExpeditionChallangeLevel(SetExpeditionChallangeLevelsInfo(challangeLevelDTO));
                    }
                }
                if (dto.levelsList != null)
                {
                    foreach (var levelDTO in dto.levelsList)
                    {
                        expeditionOwner.UpdateExpeditionLevel(SetExpeditionLevelsInfo(levelDTO));
                    }
                }
                // These values are copied even when both level lists were null.
                expeditionOwner.MaxRevive = dto.maxRevive;
                expeditionOwner.ResetTimes = dto.resetTimes;
                expeditionOwner.ResetCost = ActionResult.Create(dto.resetCost);
                // Fired after every owner field is updated, so listeners see the complete new
                // state.
                ExpeditionEventsEx.GetExpeditionEvents(God.Context).OnChangedExpeditionInfo.Trigger(this);
            }
        }

        /// <summary>
        /// Builds one normal level from its DTO. The guard supplies the team ID, name, player ID,
        /// head and level, so dto.guard and its formations list must be non-null. Only the first
        /// formation is used, and a missing award leaves PassAward unset.
        /// </summary>
        private ExpeditionLevelInfo SetExpeditionLevelsInfo(ExpeditionLevelsDTO dto)
        {
            var expeditionLevelInfo = new ExpeditionLevelInfo();
            expeditionLevelInfo.TeamID = dto.guard.id;
            expeditionLevelInfo.ID = dto.ID;
            expeditionLevelInfo.ItemID = dto.itemID;
            expeditionLevelInfo.Node = dto.node;
            expeditionLevelInfo.State = (LevelsState)dto.state;
            expeditionLevelInfo.GuadeName = dto.guard.name;
            expeditionLevelInfo.GuadePlayerID = dto.guard.playerID;
            expeditionLevelInfo.GuadeHead = dto.guard.head;
            expeditionLevelInfo.GuadeLevel = dto.guard.level;
            if (dto.award != null)
            {
                expeditionLevelInfo.PassAward = AwardList.Create(dto.award);
            }
            if (dto.guard.formations.Count > 0)
            {
                expeditionLevelInfo.Formation = main.DTOHandler.SetFormation(dto.guard.formations[0]);
            }
            return expeditionLevelInfo;
        }

        /// <summary>
        /// Same mapping as SetExpeditionLevelsInfo, with the remaining time added through
        /// SetRemainTime. It has the same requirement that dto.guard and its formations are
        /// non-null.
        /// </summary>
        private ExpeditionChallangeLevelInfo SetExpeditionChallangeLevelsInfo(ExpeditionChallangeLevelsDTO dto)
        {
            var expeditionChallangeLevelInfo = new ExpeditionChallangeLevelInfo();
            expeditionChallangeLevelInfo.TeamID = dto.guard.id;
            expeditionChallangeLevelInfo.ID = dto.ID;
            expeditionChallangeLevelInfo.ItemID = dto.itemID;
            expeditionChallangeLevelInfo.Node = dto.node;
            expeditionChallangeLevelInfo.SetRemainTime(dto.remainTime);
            expeditionChallangeLevelInfo.State = (LevelsState)dto.state;
            expeditionChallangeLevelInfo.GuadeName = dto.guard.name;
            expeditionChallangeLevelInfo.GuadePlayerID = dto.guard.playerID;
            expeditionChallangeLevelInfo.GuadeHead = dto.guard.head;
            expeditionChallangeLevelInfo.GuadeLevel = dto.guard.level;
            if (dto.award != null)
            {
                expeditionChallangeLevelInfo.PassAward = AwardList.Create(dto.award);
            }
            if (dto.guard.formations.Count > 0)
            {
                expeditionChallangeLevelInfo.Formation = main.DTOHandler.SetFormation(dto.guard.formations[0]);
            }
            return expeditionChallangeLevelInfo;
        }
    }
}
