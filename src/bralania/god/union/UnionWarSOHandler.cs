/*
 * Keeps the client's union war state in step with server replies. OnInit maps four UnionWarService
 * operation IDs to handlers. Entering a war sets the war ID, end time and both camps; camp replies
 * rebuild one camp's castle list, and castle replies rebuild one castle's levels. Each camp is
 * chosen by comparing a union ID with the player's UnionID: a matching union goes to OWN_SIDE and
 * the other to OPPONENT. The two public static methods let other code apply war and castle DTOs
 * the same way.
 */
using System;
using dto;
using bralania.god.basal;
using bralania.god.main;
using bralania.god.server;
using bralania.god.union;

namespace bralania.god.union {
    class UnionWarSOHandler:SOHandler {
        public UnionWarSOHandler()
            : base() {
        }

        protected override void OnInit() {
            AddListen(UnionWarService.OPERATION_ID_EnterUnionWar,EnterUnionWarHandler, SOListenType.SUCCEED);
            AddListen(UnionWarService.OPERATION_ID_GetUnionWarCampInfo, GetUnionWarCampInfoHandler, SOListenType.SUCCEED);
            AddListen(UnionWarService.OPERATION_ID_GetUnionCastleInfo, GetUnionWarCastleHandler, SOListenType.SUCCEED);
            AddListen(UnionWarService.OPERATION_ID_RepairCastle, RepairCastleHandler, SOListenType.SUCCEED);
        }

        void EnterUnionWarHandler(GodResponse response) {
            if(response.Succeed) {
                UnionWarDTO dtoInfo = response.GetDTO<UnionWarDTO>();
                UnionWar unionWar = DomainUtil.UnionWar;
                unionWar.ID = dtoInfo.id;
                unionWar.EndTime = dtoInfo.endTime;
                // With player union 7, attacker 7 and defender 9, OWN_SIDE gets 7 with the
                // attacker's name and stars and OPPONENT gets 9. Any other player union puts the
                // defender in OWN_SIDE.
                if(dtoInfo.attackUnionID.Equals(DomainUtil.Player.UnionID)) {
                    DomainUtil.UnionWar.GetCamp(UnionWarCampType.OWN_SIDE).InitCamp(dtoInfo.attackUnionID,dtoInfo.attackUnionName,dtoInfo.attackStar);
                    DomainUtil.UnionWar.GetCamp(UnionWarCampType.OPPONENT).InitCamp(dtoInfo.defUnionID, dtoInfo.defendUnionName, dtoInfo.defendStar);
                }else {
                    DomainUtil.UnionWar.GetCamp(UnionWarCampType.OPPONENT).InitCamp(dtoInfo.attackUnionID, dtoInfo.attackUnionName, dtoInfo.attackStar);
                    DomainUtil.UnionWar.GetCamp(UnionWarCampType.OWN_SIDE).InitCamp(dtoInfo.defUnionID, dtoInfo.defendUnionName, dtoInfo.defendStar);
                }
                // The reply carries one camp, which UnionWarCampInfoHandler routes to the side its
                // union ID matches, after both camps are initialised above.
                UnionWarCampInfoHandler(dtoInfo.warCamp);

                UnionEvents unionEvents = UnionEventsEx.GetUnionEvents(God.Context);
                unionEvents.onUnionWarChanged.Trigger(this, null);
            }
        }

        /// <summary>
        /// Updates IDs, end time and stars but passes each camp's current UnionName back in, since
        /// this DTO carries no names; names therefore come from an earlier EnterUnionWar reply. The
        /// event is sent with the DTO as sender.
        /// </summary>
        public static void UpdateUnionWarInfo(UnionWarInfoDTO dto) {
            UnionWar unionWar = DomainUtil.UnionWar;
            unionWar.ID = dto.id;
            unionWar.EndTime = dto.endTime;
            if(dto.attackUnionID.Equals(DomainUtil.Player.UnionID)) {
                DomainUtil.UnionWar.GetCamp(UnionWarCampType.OWN_SIDE).InitCamp(dto.attackUnionID,DomainUtil.UnionWar.GetCamp(UnionWarCampType.OWN_SIDE).UnionName, dto.attackStar);
                DomainUtil.UnionWar.GetCamp(UnionWarCampType.OPPONENT).InitCamp(dto.defUnionID, DomainUtil.UnionWar.GetCamp(UnionWarCampType.OPPONENT).UnionName, dto.defendStar);
            }else {
                DomainUtil.UnionWar.GetCamp(UnionWarCampType.OPPONENT).InitCamp(dto.attackUnionID, DomainUtil.UnionWar.GetCamp(UnionWarCampType.OPPONENT).UnionName, dto.attackStar);
                DomainUtil.UnionWar.GetCamp(UnionWarCampType.OWN_SIDE).InitCamp(dto.defUnionID, DomainUtil.UnionWar.GetCamp(UnionWarCampType.OWN_SIDE).UnionName, dto.defendStar);
            }
            UnionEvents unionEvents = UnionEventsEx.GetUnionEvents(God.Context);
            unionEvents.onUnionWarChanged.Trigger(dto, null);
        }

        void GetUnionWarCampInfoHandler(GodResponse response) {
            if(response.Succeed) {
                UnionWarCampInfoHandler(response.GetDTO<UnionWarCampDTO>());
                UnionEvents unionEvents = UnionEventsEx.GetUnionEvents(God.Context);
                unionEvents.onUnionWarChanged.Trigger(this, null);
            }
        }

        void UnionWarCampInfoHandler(UnionWarCampDTO dto) {
           // A camp whose union ID is the player's fills OWN_SIDE; any other fills OPPONENT.
           if(dto.unionID.Equals(DomainUtil.Player.UnionID)) {
                AnalyseUnionWarCamp(dto, DomainUtil.UnionWar.GetCamp(UnionWarCampType.OWN_SIDE));
            } else {
                AnalyseUnionWarCamp(dto, DomainUtil.UnionWar.GetCamp(UnionWarCampType.OPPONENT));
            }
        }

        /// <summary>
        /// Clears the camp and sets its UnionID before the loop, because each new castle copies the
        /// camp's UnionID and CampType; a castle list from an earlier reply does not survive.
        /// </summary>
        void AnalyseUnionWarCamp(UnionWarCampDTO dto,UnionWarCamp camp) {
            camp.Clear();
            camp.UnionID = dto.unionID;
            foreach(UnionCastleInfoDTO castleDTO in dto.castleList) {
                UnionWarCastleInfo info = new UnionWarCastleInfo();
                info.Index = castleDTO.index;
                info.GuardName = castleDTO.guardName;
                info.Star = castleDTO.star;
                info.CampType = camp.CampType;
                info.UnionID = camp.UnionID;
                camp.AddCastle(info);
            }

        }

        void GetUnionWarCastleHandler(GodResponse response) {
            if(response.Succeed) {
                UnionCastleDTO dto = response.GetDTO<UnionCastleDTO>();
                UnionCastleDTOHandler(dto);
            }
        }
        public static void UnionCastleDTOHandler(UnionCastleDTO dto) {
            // The castle is found by union ID and index, so its camp must already hold it from
            // AnalyseUnionWarCamp. Its levels are cleared and rebuilt, and the guard's formation
            // is taken from the first entry of its formations.
            UnionWarCastleInfo unionWarCastleInfo = DomainUtil.UnionWar.GetCastle(dto.unionID,dto.index);
            unionWarCastleInfo.ClearLevel();
            unionWarCastleInfo.Star = dto.star;
            unionWarCastleInfo.Formation = DTOHandler.SetFormation(dto.guard.formations[0]);
            unionWarCastleInfo.PlayerID = dto.guard.playerID;
            unionWarCastleInfo.PlayerHeadID = dto.guard.head;
            unionWarCastleInfo.PlayerLevel = dto.guard.level;
            foreach(UnionCastleLevelsDTO levelDTO in dto.levelsList) {
                UnionWarCastleLevelInfo levelInfo = new UnionWarCastleLevelInfo();
                levelInfo.ID = levelDTO.id;
                levelInfo.Destroyed = levelDTO.destory;
                levelInfo.DestroyerName = levelDTO.destoryName;
                // Each level copies the castle's camp type, union ID and index.
                levelInfo.CampType = unionWarCastleInfo.CampType;
                levelInfo.UnionID = unionWarCastleInfo.UnionID;
                levelInfo.CastleIndex = unionWarCastleInfo.Index;
                unionWarCastleInfo.AddLevel(levelInfo);
            }

            UnionEvents unionEvents = UnionEventsEx.GetUnionEvents(God.Context);
            unionEvents.onUnionWarCastleChanged.Trigger(dto, null);
        }

        /// <summary>
        /// A repair reply updates the castle through UnionCastleDTOHandler, which raises
        /// onUnionWarCastleChanged with the DTO. It then shows the award and raises the same event
        /// again with this handler as sender.
        /// </summary>
        void RepairCastleHandler(GodResponse response) {
            if(response.Succeed) {
                RepairCastleResultDTO dto = response.GetDTO<RepairCastleResultDTO>();
                UnionCastleDTOHandler(dto.castle);
                AwardList awardList = AwardList.Create(dto.award);
                MissionUtil.ShowGoodsReward(new AwardPack(awardList.GetAwardList()));
                UnionEvents unionEvents = UnionEventsEx.GetUnionEvents(God.Context);
                unionEvents.onUnionWarCastleChanged.Trigger(this, null);
            }
        }
    }
}
