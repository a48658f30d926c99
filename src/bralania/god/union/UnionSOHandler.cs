/*
 * Copies union replies from the server into the client's union state. OnInit registers one handler
 * per UnionService operation ID with SOListenType.SUCCEED. Each handler reads the response DTO and
 * writes it into the shared UnionOwner and Player domains, and several then raise
 * onChangedUnionInfoDomain. Full union data goes through SetUnionInfo, member lists through
 * SetUnionMember, and single members through SetUnionMemberInfo, which builds one UnionMemberInfo
 * from a DTO. Applicant lists and the full member list are cleared before a reload so stale
 * entries do not survive.
 */
using System;
using dto;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.manor;
using bralania.god.player;
using bralania.god.server;
using bralania.god.union;

namespace bralania.god.union {
    class UnionSOHandler:SOHandler {
        public UnionSOHandler():base(){}

        /// <summary>
        /// Several operations share a handler. Create and build both reload the full union; accept,
        /// appoint and relieve each update one member; get-union, quit and apply each reload the
        /// player's union state.
        /// </summary>
        protected override void OnInit() {
            AddListen(UnionService.OPERATION_ID_Create, GetUnionInfoHandler, SOListenType.SUCCEED);
            AddListen(UnionService.OPERATION_ID_GetUnion, GetUnionStateHandler, SOListenType.SUCCEED);
            AddListen(UnionService.OPERATION_ID_BuildUnion, GetUnionInfoHandler, SOListenType.SUCCEED);
            AddListen(UnionService.OPERATION_ID_GetApplicationList, GetApplicationListHandler, SOListenType.SUCCEED);
            AddListen(UnionService.OPERATION_ID_Accept, GetUnionMemberInfoHandler, SOListenType.SUCCEED);
            AddListen(UnionService.OPERATION_ID_Appoint, GetUnionMemberInfoHandler, SOListenType.SUCCEED);
            AddListen(UnionService.OPERATION_ID_Relieve, GetUnionMemberInfoHandler, SOListenType.SUCCEED);
            AddListen(UnionService.OPERATION_ID_Kick, GetUnionMemberQuitHandler, SOListenType.SUCCEED);
            AddListen(UnionService.OPERATION_ID_Transfer, GetTransferMemberListHandler, SOListenType.SUCCEED);
            AddListen(UnionService.OPERATION_ID_Quit, GetUnionStateHandler, SOListenType.SUCCEED);
            AddListen(UnionService.OPERATION_ID_Apply, GetUnionStateHandler, SOListenType.SUCCEED);
            AddListen(UnionService.OPERATION_ID_GetUnionFeast, GetUnionFeastHandler, SOListenType.SUCCEED);
            AddListen(UnionService.OPERATION_ID_Feasting, FeastingHandler, SOListenType.SUCCEED);
            AddListen(UnionService.OPERATION_ID_GetUnionMembers, GetMembersListHandler, SOListenType.SUCCEED);
            AddListen(UnionService.OPERATION_ID_GetUnionRankInfo, GetUnionRankInfoHandler, SOListenType.SUCCEED);
            AddListen(UnionService.OPERATION_ID_Dismiss, GetDismissTimeHandler, SOListenType.SUCCEED);
        }

        /// <summary>
        /// Stores only the dismiss time from the reply and raises no event.
        /// </summary>
        void GetDismissTimeHandler(GodResponse response) {
            UnionDismissDTO dtoInfo = response.GetDTO<UnionDismissDTO>();
            DomainUtil.UnionOwner.SetDismissTime(dtoInfo.dismissTime);
        }

        void GetUnionRankInfoHandler(GodResponse response) {
            RankDTO dtoInfo = response.GetDTO<RankDTO>();
            UnionOwner unionOwner = DomainUtil.UnionOwner;
            // Replaces SeachRankingItem with one union-rank entry built from the reply.
            unionOwner.SeachRankingItem = RankingUtil.CreateRankingItem(dtoInfo, GodRankType.UNION_RANK);
        }

        /// <summary>
        /// Shows the feast rewards, then closes the feast entry in the manor activity menu.
        /// </summary>
        void FeastingHandler(GodResponse response) {
            AwardListDTO dtoInfo = response.GetDTO<AwardListDTO>();
            AwardList awardList = AwardList.Create(dtoInfo);
            MissionUtil.ShowGoodsReward(new AwardPack(awardList.GetAwardList()));
            DomainUtil.ManorActivityOwner.SetOpen(ManorMenuType.UNION_FEAST, false);
        }

        void GetUnionFeastHandler(GodResponse response) {
            if(response.Succeed) {
                UnionFeastDTO dtoInfo = response.GetDTO<UnionFeastDTO>();
                UnionOwner unionOwner = DomainUtil.UnionOwner;
                unionOwner.IsOpenFeast = dtoInfo.open;
                unionOwner.IsRewardedFeast = dtoInfo.rewarded;
                // FeastCost is cleared when the feast is already open and otherwise built from
                // openResult.
                unionOwner.FeastCost = dtoInfo.open ? null : ActionResult.Create(dtoInfo.openResult);
            }
        }

        void CloseView() {
            God.ViewManager.CloseView(ViewKeys.UNION_VIEW);
        }

        /// <summary>
        /// A null state DTO resets the dismiss time to 0. Otherwise the union ID is always written,
        /// the apply list is replaced or cleared, and the union and the rank list are applied only
        /// when present.
        /// </summary>
        void GetUnionStateHandler(GodResponse response) {
            if(response.Succeed) {
                UnionStateDTO dtoInfo = response.GetDTO<UnionStateDTO>();
                if(null != dtoInfo) {
                    Player player = DomainUtil.Player;
                    player.UnionID = dtoInfo.unionID;
                    if(null != dtoInfo.applyUnionIDList) {
                        player.SetApplyUnionIDList(dtoInfo.applyUnionIDList);
                    } else {
                        player.ClearApplyUnionIDList();
                    }
                    if(null != dtoInfo.union) {
                        // SetUnionInfo raises onChangedUnionInfoDomain itself; with no union in
                        // the reply, no event is raised here.
                        SetUnionInfo(dtoInfo.union);
                    }
                     
                    if(null != dtoInfo.ranklist) {
                        RankingUtil.HandleRankListDTO(dtoInfo.ranklist);
                    }
                }else {
                    God.GetDomain<UnionOwner>().SetDismissTime(0);
                }
            }
        }


        /// <summary>
        /// Transfer merges the returned members into the existing map without clearing it, so
        /// SetUnionMember updates positions and the chairman name in place.
        /// </summary>
        void GetTransferMemberListHandler(GodResponse response) {
            UnionMemberListDTO dtoInfo = response.GetDTO<UnionMemberListDTO>();
            SetUnionMember(dtoInfo);
        }

        void GetMembersListHandler(GodResponse response) {
            if(response.Succeed) {
                UnionMemberListDTO dtoInfo = response.GetDTO<UnionMemberListDTO>();
                // The full member list replaces the map, so members no longer returned disappear.
                DomainUtil.UnionOwner.ClearUnionMemberMap();
                SetUnionMember(dtoInfo);
            }
        }

        void GetUnionMemberQuitHandler(GodResponse response) {
            if(response.Succeed) {
                UnionOwner unionOwner = God.GetDomain<UnionOwner>();
                UnionMemberQuitDTO dtoInfo = response.GetDTO<UnionMemberQuitDTO>();
                // Removes the kicked member by player ID; no event is raised here.
                unionOwner.RemoveUnionMemeber(dtoInfo.playerID);
            }
        }
        void GetUnionMemberInfoHandler(GodResponse response) {
            if(response.Succeed) {
                UnionOwner unionOwner = God.GetDomain<UnionOwner>();
                UnionMemberDTO dtoInfo = response.GetDTO<UnionMemberDTO>();
                // The member is rebuilt from the DTO and handed to UpdateUnionMember, then
                // listeners are told the domain changed.
                unionOwner.UpdateUnionMember(SetUnionMemberInfo(dtoInfo));
                UnionEvents unionEvents = UnionEventsEx.GetUnionEvents(God.Context);
                unionEvents.onChangedUnionInfoDomain.Trigger(this, null);
            }
        }

        /// <summary>
        /// On success reloads the whole union; on a failed response it closes the union view.
        /// </summary>
        void GetUnionInfoHandler(GodResponse response) {
            if(response.Succeed) {
                UnionDTO dtoInfo = response.GetDTO<UnionDTO>();
                SetUnionInfo(dtoInfo);
            }
            //直接关闭界面，切换显示
            else {
                CloseView();
            }
        }

        /// <summary>
        /// Writes every union field from the DTO into UnionOwner and into the player's UnionID,
        /// rebuilds the applicant list, and raises onChangedUnionInfoDomain once at the end.
        /// </summary>
        void SetUnionInfo(UnionDTO dto) {
            UnionOwner unionOwner = God.GetDomain<UnionOwner>();
            Player player = DomainUtil.Player;
            player.UnionID = dto.unionID;//设置UnionID
            unionOwner.UnionID = dto.unionID;
            unionOwner.UnionName = dto.unionName;
            unionOwner.ChairmanName = dto.chairmanName;
            unionOwner.Level = dto.level;
            unionOwner.Rank = dto.rank;
            unionOwner.BuildExp = dto.buildExp;
            unionOwner.MaxBuildExp = dto.maxBuildExp;
            unionOwner.MemberNum = dto.memberNum;
            // An empty notice becomes a fixed welcome text; any other notice has matches of the
            // pattern \s replaced with empty before it is stored.
            if(dto.notice.Equals(string.Empty)) {
                unionOwner.Notice = "欢迎来到超神联盟，大家一起加油啊！";
            }else {
                unionOwner.Notice = GodUnityUtil.ReplaceString(dto.notice, @"\s", string.Empty);
            }
            
            unionOwner.AutoAcceptPower = dto.autoAcceptPower;
            unionOwner.MaxMemberNum = dto.maxMemberNum;
            unionOwner.SetDismissTime(dto.dismissTime);
            unionOwner.UnionPosition = (UnionPosition)dto.position;
            // A warID of -1 marks no war: -1 closes the war entry in the manor menu, and any other
            // value, such as 5, opens it.
            DomainUtil.ManorActivityOwner.SetOpen(ManorMenuType.UNION_WAR, !dto.warID.Equals(-1));
            // The old applicants are cleared first so the list matches the reply; a missing
            // applicant list leaves it empty.
            if(unionOwner.GetUnionApplicantPlayerList().Count > 0) {
                unionOwner.GetUnionApplicantPlayerList().Clear();
            }
            UnionApplicantListDTO dtoApplicant = dto.applicantList;
            if(null != dtoApplicant && null != dtoApplicant.applicantList) {
                foreach(UnionApplicantDTO applicantDTO in dtoApplicant.applicantList) {
                    UnionApplicantPlayer applicant = new UnionApplicantPlayer();
                    applicant.PlayerID = applicantDTO.playerID;
                    applicant.Head = applicantDTO.head;
                    applicant.Gender = (Gender)applicantDTO.gendar;
                    applicant.VipLevel = applicantDTO.vipLevel;
                    applicant.Name = applicantDTO.name;
                    applicant.Level = applicantDTO.level;
                    applicant.ColoseoRank = applicantDTO.coloseoRank;
                    unionOwner.SetApplicantPlayer(applicant);
                }
            }

            UnionEvents unionEvents = UnionEventsEx.GetUnionEvents(God.Context);
            unionEvents.onChangedUnionInfoDomain.Trigger(this, null);
        }

        /// <summary>
        /// Updates the map with each returned member. The local player's entry also sets
        /// UnionOwner.UnionPosition, and the member whose position ID is 1 sets ChairmanName. With
        /// a transfer reply in which player B now has ID 1, ChairmanName becomes B's name. One
        /// event follows the loop.
        /// </summary>
        void SetUnionMember(UnionMemberListDTO dto) {
            UnionOwner unionOwner = God.GetDomain<UnionOwner>();
            foreach(UnionMemberDTO memberDTO in dto.memberList) {
                UnionMemberInfo memberInfo = SetUnionMemberInfo(memberDTO);
                unionOwner.UpdateUnionMember(memberInfo);
                if(memberInfo.PlayerID == DomainUtil.Player.PlayerID) unionOwner.UnionPosition = (UnionPosition)memberInfo.UnionPositionID;
                if(memberInfo.UnionPositionID == 1)  unionOwner.ChairmanName = memberInfo.Name;
            }

            UnionEvents unionEvents = UnionEventsEx.GetUnionEvents(God.Context);
            unionEvents.onChangedUnionInfoDomain.Trigger(this, null);
        }

        /// <summary>
        /// Copies each member field from the DTO into a new UnionMemberInfo; TodayBuildCost is set
        /// only when the DTO carries one and otherwise keeps its default.
        /// </summary>
        UnionMemberInfo SetUnionMemberInfo(UnionMemberDTO dto) {
            UnionMemberInfo unionMember = new UnionMemberInfo();
            unionMember.ID = dto.id;
            unionMember.PlayerID = dto.playerID;
            unionMember.Head = dto.head;
            unionMember.Level = dto.level;
            unionMember.VipLevel = dto.vipLevel;
            unionMember.Power = dto.power;
            unionMember.Name = dto.name;
            unionMember.OffLineTime = dto.offLineTime;
            unionMember.UnionContribution = dto.unionContribution;
            unionMember.UnionPositionID = dto.unionPositionID;
            unionMember.ColoseoRank = dto.coloseoRank;
            unionMember.LastBuildTime = dto.lastBuildTime;
            if(null != dto.todayBuildCost) {
                unionMember.TodayBuildCost = ActionResult.Create(dto.todayBuildCost);
            }

            return  unionMember;
        }

        void GetApplicationListHandler(GodResponse response) {
            if(response.Succeed) {
                UnionApplicantListDTO dtoInfo = response.GetDTO<UnionApplicantListDTO>();
                UnionOwner unionOwner = DomainUtil.UnionOwner;
                // Clears before refilling so the list mirrors the reply; a null applicantList
                // leaves it empty. The mapping matches the applicant loop in SetUnionInfo.
                if(unionOwner.GetUnionApplicantPlayerList().Count > 0)unionOwner.GetUnionApplicantPlayerList().Clear();
                if(null != dtoInfo.applicantList) {
                    foreach(UnionApplicantDTO dto in dtoInfo.applicantList) {
                        UnionApplicantPlayer applicant = new UnionApplicantPlayer();
                        applicant.PlayerID = dto.playerID;
                        applicant.Head = dto.head;
                        applicant.Gender = (Gender)dto.gendar;
                        applicant.VipLevel = dto.vipLevel;
                        applicant.Name = dto.name;
                        applicant.Level = dto.level;
                        applicant.ColoseoRank = dto.coloseoRank;
                        unionOwner.SetApplicantPlayer(applicant);
                    }
                }
            }
        }
    }
}
