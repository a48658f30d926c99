/*
 * Listens for two successful server operations. A rank list reply is applied and followed by a
 * ranking-change event carrying its rank type. A limited-time rank reply updates the limited-time
 * owner's item and remaining time, applies its embedded rank list and then triggers the
 * limited-time change event.
 */
using bralania.god.basal;
using bralania.god.server;
using dto;
using bralania.god.ranking;
using bralania.god.player;
using bralania.god.activity;
using bralania.god.common;

namespace bralania.god.ranking
{
    class RankingSOHandler : SOHandler
    {
        protected override void OnInit()
        {
            AddListen(RankService.OPERATION_ID_GetRanklist, this.GetRankingHandler,SOListenType.SUCCEED);
            AddListen(RankService.OPERATION_ID_GetLimitTimeRankInfo, this.GetLimitTimeRankInfoHandler, SOListenType.SUCCEED);
            
        }

        private void GetRankingHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                // The DTO is read a second time, after the list has been applied, to get the
                // event's rank type.
                RankingUtil.HandleRankListDTO(response.GetDTO<RanklistDTO>());
                RankingEventsEx.GetOnRankingChange(RankingEventsEx.GetRankingEvents(God.Context))
                    .Trigger(this, RankingEventArgs.Create((GodRankType)response.GetDTO<RanklistDTO>().rankType));
            }
        }

        private void GetLimitTimeRankInfoHandler(GodResponse response)
        {
            LimitTimeRankDTO rankDTO = response.GetDTO<LimitTimeRankDTO>();
            LimitTimeRankOwner rankOwner = DomainUtil.LimitTimeRankOwner;
            rankOwner.RankItemID = rankDTO.itemID;
            rankOwner.SetRemainTime(rankDTO.remainTime);

            RankingUtil.HandleRankListDTO(rankDTO.rankList);

            RankingEventsEx.GetOnLimitTimeRankChanged(RankingEventsEx.GetRankingEvents(God.Context)).Trigger(this, null);
        }

    }
}
