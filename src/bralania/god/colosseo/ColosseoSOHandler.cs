/*
 * Turns server replies for arena operations into client state. Five operation ids are listened
 * for. Each handler copies its reply DTO into the Colosseo, ColosseoRankInfo or
 * ColosseoRecordOwner domain and then fires an arena event, so open panels can redraw. Opponent,
 * lucky-player and record lists are replaced as a whole: cleared, then refilled from the reply.
 * The public static CreateColosseoPlayer builds the same player type from a ranking entry for use
 * elsewhere.
 */
using bralania.god.common;
using bralania.god.server;
using dto;
using bralania.god.basal;
using bralania.god.ranking;
using bralania.god.fighter;

namespace bralania.god.colosseo
{
    public class ColosseoSOHandler : SOHandler
    {
        public ColosseoSOHandler()
        {
        }

        /// <summary>
        /// Every listener is registered with SOListenType.SUCCEED, and each handler also checks
        /// response.Succeed before touching any state.
        /// </summary>
        protected override void OnInit()
        {
            //进入竞技场
            AddListen(ColosseoService.OPERATION_ID_Enter, EnterColosseoHandler, SOListenType.SUCCEED);
            //刷新对手
            AddListen(ColosseoService.OPERATION_ID_RefreshOpponent, RefreshColosseoHandler, SOListenType.SUCCEED);
            //杀CD
            AddListen(ColosseoService.OPERATION_ID_SeckillCD, KillCDHandler, SOListenType.SUCCEED);
            //获取排行榜幸运儿
            AddListen(ColosseoService.OPERATION_ID_GetLuckyRank, GetLuckyRankingHandler, SOListenType.SUCCEED);
            //获取动态记录
            AddListen(ColosseoService.OPERATION_ID_GetColosseoDynamicLog, GetRecordHandler, SOListenType.SUCCEED);
        }

        private void EnterColosseoHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                ColosseoPlayerDTO dto = response.GetDTO<ColosseoPlayerDTO>();
                // The cooldown end time is stored as the server sends it. KillCDHandler later sets
                // it to 0.
                DomainUtil.Colosseo.CDEndTime = dto.CD;
                DomainUtil.Colosseo.MyRank = dto.rank;
                DomainUtil.Colosseo.HighRank = dto.highestRank;
                // UpdateColosseoPlayer fires OnColosseoChange itself, and the trigger below fires
                // it again once rank and cooldown are set. Listeners therefore receive two
                // notifications per Enter reply.
                UpdateColosseoPlayer(dto.opponentList);
                ColosseoEventsEx.GetOnColosseoChange(ColosseoEventsEx.GetColosseoEvents(God.Context)).Trigger(this);
            }
        }

        private void GetRecordHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                UpdateRecord(response.GetDTO<ColosseoDynamicLogListDTO>());
                ColosseoEventsEx.GetOnColosseoRecordChange(ColosseoEventsEx.GetColosseoEvents(God.Context)).Trigger(this);
            }
        }

        /// <summary>竞技场对手信息改变</summary>
        private void RefreshColosseoHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                // A refresh replaces only the opponent list. Rank, highest rank and cooldown keep
                // their values from the last Enter.
                UpdateColosseoPlayer(response.GetDTO<ColosseoOpponentListDTO>());
            }
        }

        /// <summary>杀CD，通知CD已结束</summary>
        private void KillCDHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                // A cooldown end time of 0 marks the cooldown as over. The finish event then tells
                // the panel that it may challenge again.
                DomainUtil.Colosseo.CDEndTime = 0;
                ColosseoEventsEx.GetOnChallengeCDFinish(ColosseoEventsEx.GetColosseoEvents(God.Context)).Trigger(this);
            }
        }

        /// <summary>更新竞技场数据</summary>
        private void UpdateColosseoPlayer(ColosseoOpponentListDTO dto)
        {
            // Clearing first makes the list hold only this reply's opponents. If opponentList were
            // null, the foreach would throw after the list had already been emptied.
            DomainUtil.Colosseo.ClearPlayers();
            foreach (ColosseoOpponentDTO player in dto.opponentList)
            {
                DomainUtil.Colosseo.AddPlayer(CreateColosseoPlayer(player));
            }
            ColosseoEventsEx.GetOnColosseoChange(ColosseoEventsEx.GetColosseoEvents(God.Context)).Trigger(this);
        }

        /// <summary>创建竞技场玩家对象</summary>
        private ColosseoPlayer CreateColosseoPlayer(ColosseoOpponentDTO playerDTO)
        {
            return new ColosseoPlayer()
            {
                PlayerID = playerDTO.playerID,
                Name = playerDTO.name,
                Rank = playerDTO.rank,
                ID = playerDTO.id,
                Head = playerDTO.head,
                Level = playerDTO.level,
                Gender = (Gender)playerDTO.gender,
                UnionName = playerDTO.unionName,
                Power = playerDTO.power
            };
        }

        /// <summary>
        /// Unlike the DTO overload, this one sets Formation from the ranking entry but leaves ID
        /// unset.
        /// </summary>
        public static ColosseoPlayer CreateColosseoPlayer(RankingItem rankingItem)
        {
            return new ColosseoPlayer()
            {
                PlayerID = rankingItem.GetField<long>(RankingFieldType.PlayerID),
                Name = rankingItem.GetField<string>(RankingFieldType.PlayerName),
                Rank = rankingItem.GetField<int>(RankingFieldType.Rank),
                Head = rankingItem.GetField<int>(RankingFieldType.PlayerHead),
                Level = rankingItem.GetField<int>(RankingFieldType.PlayerLevel),
                Gender = (Gender)rankingItem.GetField<int>(RankingFieldType.PlayerGender),
                UnionName = rankingItem.GetField<string>(RankingFieldType.UnionName),
                Formation = rankingItem.GetField<FighterFormation>(RankingFieldType.Formation),
                Power = rankingItem.GetField<long>(RankingFieldType.PlayerPower)
            };
        }

        /// <summary>获取排行榜幸运儿</summary>
        private void GetLuckyRankingHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                LuckyGuyRankDTO dto = response.GetDTO<LuckyGuyRankDTO>();
                // A null list keeps the previous lucky players. A non-null list, even an empty
                // one, replaces them. The panel event fires in both cases.
                if (dto.lastLuckyGuyList != null)
                {
                    GetColosseoRankInfo().ClearLastLuckyPlayers();
                    foreach (LuckyGuyDTO guy in dto.lastLuckyGuyList)
                    {
                        GetColosseoRankInfo().AddLastLuckyPlayer(GetRankPlayer(guy));
                    }
                }
                if (dto.luckyGuyList != null)
                {
                    GetColosseoRankInfo().ClearNowLuckyPlayers();
                    foreach (LuckyGuyDTO guy in dto.luckyGuyList)
                    {
                        GetColosseoRankInfo().AddNowLuckyPlayer(GetRankPlayer(guy));
                    }
                }

                //发送通知，告诉幸运儿改变了
                ColosseoEventsEx.GetOnColosseoRankPanelChange(ColosseoEventsEx.GetColosseoEvents(God.Context)).Trigger(this);
            }
        }

        private ColosseoRankPlayer GetRankPlayer(LuckyGuyDTO dto)
        {
            // Only the name, rank and awards are copied; no player id or head is kept for lucky
            // players.
            return new ColosseoRankPlayer()
            {
                Name = dto.name,
                Rank = dto.rank,
                AwardList = AwardList.Create(dto.awardList)
            };
        }

        private void UpdateRecord(ColosseoDynamicLogListDTO dto)
        {
            // When the DTO or its dynamics list is null, the old records are kept.
            // GetRecordHandler still fires OnColosseoRecordChange afterwards.
            if (dto != null && dto.dynamics != null)
            {
                GetColosseoRecordOwner().ClearRecords();
                foreach (ColosseoDynamicLogDTO d in dto.dynamics)
                {
                    GetColosseoRecordOwner().AddRecord(CreateRecord(d));
                }
            }
        }

        private ColosseoRecord CreateRecord(ColosseoDynamicLogDTO dto)
        {
            // The opponent's name and head from the log entry become the record's Name and Head.
            return new ColosseoRecord()
            {
                Win = dto.win,
                Rank = dto.rank,
                OldRank = dto.oldRank,
                Name = dto.opponentName,
                Head = dto.opponentHead,
                Time = dto.logTime
            };
        }

        private ColosseoRankInfo GetColosseoRankInfo()
        {
            return God.GetDomain<ColosseoRankInfo>();
        }

        private ColosseoRecordOwner GetColosseoRecordOwner()
        {
            return God.GetDomain<ColosseoRecordOwner>();
        }
    }
}
