/*
 * Tests of the union and union war client. Replies from UnionSOHandler, UnionWarSOHandler,
 * ChatSOHandler and battle settlement are passed through GodSetup.Deliver into owners registered
 * with GodSetup.Init, and the asserts then read the owners' state back. Some tests build UI
 * controllers on bare GameObjects, click them with UICamera.Click and read the outgoing requests
 * from the private send queue of GodServer. One test starts the whole game through
 * MainTests.StartGame and loads real panels from the asset bundles.
 */
using System.Collections.Generic;
using System.Reflection;
using bralania.god.basal;
using bralania.god.basal.netx;
using bralania.god.chat;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.formation;
using bralania.god.main;
using bralania.god.manor;
using bralania.god.player;
using bralania.god.ranking;
using bralania.god.server;
using bralania.god.union;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class UnionTests
    {
        /// <summary>
        /// Builds one union ranking row with the given rank and union ID; its name is "u" followed
        /// by the ID.
        /// </summary>
        static RankDTO Union(int rank, long id)
        {
            return new RankDTO { __field__ = new RanklistRankFieldDTO { __rank__ = rank, __unionID__ = id, __unionName__ = "u" + id } };
        }

        /// <summary>
        /// Reads the grid rows in child order and gives each row's union ID, with " applied" added
        /// when its controller reports an application, so one array compares both the order and the
        /// application state.
        /// </summary>
        static string[] Shown(UnionListPanelController list)
        {
            var shown = new List<string>();
            foreach (Transform row in list.listItemGrid.transform)
            {
                UnionListItemController controller = row.GetComponent<UnionListItemController>();
                shown.Add(controller.RankingItem.GetField<long>(RankingFieldType.UnionID) + (controller.IsApply() ? " applied" : ""));
            }
            return shown.ToArray();
        }

        [Fact]
        public void WithoutAUnionTheListPutsTheUnionsAppliedToFirstAndASearchKeepsTheListWhole()
        {
            Player player = new Player();
            RankingOwner rankings = new RankingOwner();
            GodSetup.Init(new UnionOwner(), player, rankings);
            // A union ID of -1 leaves the player without a union, as the HasUnion assert expects;
            // the player has applied only to union 2003.
            var state = new UnionStateDTO { __unionID__ = -1, __applyUnionIDList__ = new List<long> { 2003 } };
            // The rows arrive out of rank order (ranks 2, 1, 3), so the expected list shows
            // whether they get sorted.
            state.__ranklist__ = new RanklistDTO { __rankType__ = (int)GodRankType.UNION_RANK, __itemList__ = new List<RankDTO> { Union(2, 2002), Union(1, 2001), Union(3, 2003) } };
            GodSetup.Deliver(new UnionSOHandler(), UnionService.OPERATION_ID_GetUnion, state);
            Assert.False(player.HasUnion());

            var item = new GameObject("ListItem");
            item.AddComponent<UnionListItemController>();
            // The template item is inactive; Shown reads the rows that SetItemList builds in the
            // grid.
            item.SetActive(false);
            var list = new GameObject("UnionListPanel").AddComponent<UnionListPanelController>();
            list.listItem = item;
            list.listItemGrid = new GameObject("Grid");
            list.listItemGrid.AddComponent<UIGrid>();
            list.SetItemList(rankings.GetRankingItemList(GodRankType.UNION_RANK));
            // Without a union, the applied union 2003 comes first even though it ranks third, and
            // the others follow by rank: 2001, then 2002.
            Assert.Equal(new[] { "2003 applied", "2001", "2002" }, Shown(list));

            // The withdrawn application no longer puts its union first when the list is rebuilt.
            UnionListItemController applied = list.listItemGrid.transform.GetChild(0).GetComponent<UnionListItemController>();
            applied.applyBtnLabel = new GameObject("Label");
            applied.applyBtnLabel.AddComponent<UILabel>();
            // UnionID is set through reflection to 2003, as a long. Then the private withdraw
            // callback runs with result 100, the value the success replies in these tests use.
            typeof(UnionListItemController).GetProperty("UnionID").SetValue(applied, 2003L, null);
            typeof(UnionListItemController).GetMethod("WithdrawApplySuccCallback", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(applied, new object[] { new GodResponse { Result = 100 } });
            list.SetItemList(rankings.GetRankingItemList(GodRankType.UNION_RANK));
            // After the withdraw, 2003 loses its applied mark and drops back to its rank place,
            // last.
            Assert.Equal(new[] { "2001", "2002", "2003" }, Shown(list));

            // A search reply for one union becomes the owner's search item; the count of 3
            // afterwards shows it does not replace the ranking list.
            GodSetup.Deliver(new UnionSOHandler(), UnionService.OPERATION_ID_GetUnionRankInfo, Union(1, 2001));
            Assert.Equal(2001, DomainUtil.UnionOwner.SeachRankingItem.GetField<long>(RankingFieldType.UnionID));
            Assert.Equal(3, rankings.GetRankingItemList(GodRankType.UNION_RANK).Count);
        }

        [Fact]
        public void ACreateReplyMakesThePlayerTheChairmanWithTheApplicantsAndOpensTheWarMenu()
        {
            UnionOwner owner = new UnionOwner();
            Player player = new Player();
            // The player starts at -1, without a union, so any union he has afterwards comes from
            // the create reply.
            player.UnionID = -1;
            ManorActivityOwner menus = new ManorActivityOwner();
            GodSetup.Init(owner, player, menus);
            var applicants = new UnionApplicantListDTO { __applicantList__ = new List<UnionApplicantDTO> { new UnionApplicantDTO { __playerID__ = 11 }, new UnionApplicantDTO { __playerID__ = 12 } } };

            // The reply sets union 3001, position 1, war 5 and two applicants. The notice "a b\n"
            // is expected back as "ab", so spaces and line breaks are stripped from it.
            GodSetup.Deliver(new UnionSOHandler(), UnionService.OPERATION_ID_Create, new UnionDTO { __unionID__ = 3001, __notice__ = "a b\n", __position__ = 1, __warID__ = 5, __applicantList__ = applicants });

            Assert.True(player.HasUnion());
            Assert.Equal(3001, owner.UnionID);
            // Position 1 is expected to make the player chairman; the transfer test below also
            // uses position 1 for the chairman.
            Assert.True(owner.SelfIsChairMan());
            Assert.True(owner.HasApplicant());
            Assert.Equal("ab", owner.Notice);
            // The create reply is also expected to open the union war entry in the manor menu.
            Assert.True(menus.IsOpen(ManorMenuType.UNION_WAR));
        }

        /// <summary>
        /// Builds a member DTO named "m" plus the ID, with the given position ID.
        /// </summary>
        static UnionMemberDTO Member(long id, int position)
        {
            return new UnionMemberDTO { __playerID__ = id, __name__ = "m" + id, __unionPositionID__ = position };
        }

        [Fact]
        public void TheApplicationsAreReplacedByTheListAndAnAcceptedApplicantBecomesAMember()
        {
            UnionOwner owner = new UnionOwner();
            GodSetup.Init(owner, new Player());
            // Applicant 9 is stored beforehand, so the assert shows that the list reply replaces
            // the applicants: only 11 and 12 remain.
            owner.SetApplicantPlayer(new UnionApplicantPlayer { PlayerID = 9 });
            var list = new UnionApplicantListDTO { __applicantList__ = new List<UnionApplicantDTO> { new UnionApplicantDTO { __playerID__ = 11 }, new UnionApplicantDTO { __playerID__ = 12 } } };

            GodSetup.Deliver(new UnionSOHandler(), UnionService.OPERATION_ID_GetApplicationList, list);
            Assert.Equal(new long[] { 11, 12 }, owner.GetUnionApplicantPlayerList().ConvertAll(a => a.PlayerID).ToArray());

            // Besides the member body, Deliver gets result 100 and the parameter 11L; afterwards
            // player 11 is expected to be a member.
            GodSetup.Deliver(new UnionSOHandler(), UnionService.OPERATION_ID_Accept, Member(11, 3), 100, 11L);
            Assert.True(owner.HasMember(11));
        }

        [Fact]
        public void AChairmanWhoTransfersTheChairIsAMemberAndHisQuitLeavesTheUnion()
        {
            UnionOwner owner = new UnionOwner();
            Player player = new Player();
            player.PlayerID = 1;
            player.UnionID = 3001;
            GodSetup.Init(owner, player, new ManorActivityOwner());
            UnionSOHandler handler = new UnionSOHandler();
            // Player 1 has position 1, player 101 position 2 and player 102 position 3. Because
            // the player's own ID is 1, the owner reports him as chairman.
            GodSetup.Deliver(handler, UnionService.OPERATION_ID_GetUnionMembers, new UnionMemberListDTO { __memberList__ = new List<UnionMemberDTO> { Member(1, 1), Member(101, 2), Member(102, 3) } });
            Assert.True(owner.SelfIsChairMan());

            // The transfer reply lists only the two changed members: player 1 now at position 3
            // and player 101 at position 1. Player 102 is still a member afterwards, so the reply
            // updates the existing list instead of replacing it.
            GodSetup.Deliver(handler, UnionService.OPERATION_ID_Transfer, new UnionMemberListDTO { __memberList__ = new List<UnionMemberDTO> { Member(1, 3), Member(101, 1) } }, 100, 101L);
            Assert.False(owner.SelfIsChairMan());
            Assert.Equal("m101", owner.ChairmanName);
            Assert.True(owner.HasMember(102));

            // A quit reply carrying union ID -1 leaves the player without a union.
            GodSetup.Deliver(handler, UnionService.OPERATION_ID_Quit, new UnionStateDTO { __unionID__ = -1 });
            Assert.False(player.HasUnion());
        }

        [Fact]
        public void ADismissReplyStartsTheCountdownThatTheCancelButtonShowsFor()
        {
            UnionOwner owner = new UnionOwner();
            GodSetup.Init(owner, new Player());
            // The reply gives 7200000 ms. The owner's value is expected between 7100000 and
            // 7200000, which allows up to 100 seconds of countdown between the reply and the
            // check.
            GodSetup.Deliver(new UnionSOHandler(), UnionService.OPERATION_ID_Dismiss, new UnionDismissDTO { __dismissTime__ = 7200000 });
            Assert.InRange(owner.GetDismissTime(), 7100000, 7200000);
        }

        [Fact]
        public void AClosedFeastCostsItsOpenDemandAndTakingTheFeastHidesItsMenu()
        {
            UnionOwner owner = new UnionOwner();
            ManorActivityOwner menus = new ManorActivityOwner();
            GodSetup.Init(owner, menus, new ItemModelOwner());
            // A single demand result with expected value 50 serves as the cost of opening the
            // feast.
            var cost = new ActionResultDTO { __demandResultList__ = new List<DemandResultDTO> { new DemandResultDTO { __itemID__ = 1010000006, __demandType__ = 1, __expectValue__ = 50 } } };
            GodSetup.Deliver(new UnionSOHandler(), UnionService.OPERATION_ID_GetUnionFeast, new UnionFeastDTO { __open__ = false, __openResult__ = cost });
            Assert.False(owner.IsOpenFeast);
            Assert.Equal(50, owner.FeastCost.GetFirstCostDemandResult().GetExpectValue());

            // The feast menu is opened by hand first, so the assert shows the feasting reply
            // closing it, even though the award list is empty.
            menus.SetOpen(ManorMenuType.UNION_FEAST, true);
            GodSetup.Deliver(new UnionSOHandler(), UnionService.OPERATION_ID_Feasting, new AwardListDTO { __awardList__ = new List<AwardDTO>() });
            Assert.False(menus.IsOpen(ManorMenuType.UNION_FEAST));
        }

        [Fact]
        public void ACastleReplyGivesTheOpponentsCastleItsGuardsPowerAndItsLevelsInOrder()
        {
            UnionWar war = new UnionWar();
            Player player = new Player();
            player.UnionID = 3001;
            GodSetup.Init(war, player);
            // The camp belongs to union 4001 while the player is in 3001, so it is stored as the
            // opponent's camp. Its castle at index 0 is the one the castle reply then fills.
            var camp = new UnionWarCampDTO { unionID = 4001, castleList = new List<UnionCastleInfoDTO> { new UnionCastleInfoDTO { __index__ = 0, __guardName__ = "g" } } };
            GodSetup.Deliver(new UnionWarSOHandler(), UnionWarService.OPERATION_ID_GetUnionWarCampInfo, camp);
            var guard = new TeamInfoDTO { __playerID__ = 201, __level__ = 25, __formations__ = new List<FormationInfoDTO> { new FormationInfoDTO { __power__ = 3200, __indexList__ = new List<FighterInfoDTO>() } } };
            // The levels arrive in descending ID order, and the first one is destroyed.
            var levels = new List<UnionCastleLevelsDTO> { new UnionCastleLevelsDTO { __id__ = 1093000002, __destory__ = true, __destoryName__ = "me" }, new UnionCastleLevelsDTO { __id__ = 1093000001 } };

            GodSetup.Deliver(new UnionWarSOHandler(), UnionWarService.OPERATION_ID_GetUnionCastleInfo, new UnionCastleDTO { __unionID__ = 4001, __index__ = 0, __star__ = 2, __guard__ = guard, __levelsList__ = levels });

            UnionWarCastleInfo castle = war.GetCastle(UnionWarCampType.OPPONENT, 0);
            // The castle's power is taken from the guard's single formation (3200) and its player
            // level from the guard (25).
            Assert.Equal(3200, castle.Power);
            Assert.Equal(25, castle.PlayerLevel);
            // The levels come out sorted by ascending ID, so the destroyed level 1093000002 moves
            // to index 1; each level also takes the castle's camp type.
            Assert.Equal(new long[] { 1093000001, 1093000002 }, castle.GetLevelList().ConvertAll(l => l.ID).ToArray());
            Assert.True(castle.GetLevelList()[1].Destroyed);
            Assert.Equal(UnionWarCampType.OPPONENT, castle.GetLevelList()[0].CampType);
        }

        [Fact]
        public void AUnionWarChannelReplyFillsTheWarChatOldestFirstAndMarksItNew()
        {
            ChatChannelOwner channels = new ChatChannelOwner();
            Player player = new Player();
            player.PlayerID = 1;
            // Two config texts are supplied: a chat notice config with a single UNION_APPLYER
            // model, and a value config with at most 50 messages per channel and ascending message
            // order.
            var texts = new Dictionary<string, string> { { "ChatSystemNoticeConfig", "{\"ModelList\":[{\"ContentType\":\"UNION_APPLYER\",\"Content\":\"\",\"TextProcessTypeList\":[],\"DataFormatList\":[],\"OperationParamList\":[],\"ColorList\":[],\"AttributeTypeList\":[]}]}" }, { "ValueConfig", "CHAT_CHANNEL_MAX_MESSAGE_NUM=50\nCHAT_MESSAGE_SORT_ASCENDING=true" } };
            GodSetup.Init(texts, channels, player);
            God.RegisterDomain(typeof(ChatSystemNoticeModelOwner), new ChatSystemNoticeModelOwner());
            // The chats arrive newest first, at times 20 and then 10.
            var chats = new List<ChatDTO>
            {
                new ChatDTO { __speakerID__ = 201, __time__ = 20, __content__ = "b", __contentType__ = 1, __attributeList__ = new List<TextAttributeDTO>() },
                new ChatDTO { __speakerID__ = 101, __time__ = 10, __content__ = "a", __contentType__ = 1, __attributeList__ = new List<TextAttributeDTO>() },
            };

            GodSetup.Deliver(new ChatSOHandler(), ChatService.OPERATION_ID_GetChannel, new ChannelDTO { __typeID__ = (int)ChatChannelType.UNION_WAR, __time__ = 20, __chatList__ = chats });

            // With ascending order, "a" at time 10 is listed before "b" at time 20, and the reply
            // marks the channel as having a new message.
            Assert.Equal(new[] { "a", "b" }, channels.GetMessageList(ChatChannelType.UNION_WAR).ConvertAll(ChatMessageProcessor.GetPromptMessageContent).ToArray());
            Assert.True(channels.HasNewMessage(ChatChannelType.UNION_WAR));
        }

        [Fact]
        public void AnAttackOpensTheAttackFormationWhoseFightSendsTheCastleBattleAndWithoutActionPointsOnlyTips()
        {
            var models = new ItemModelOwner();
            // The attack formation model holds fighter 7 in its first slot and empty slots after
            // it; level model 1093000001 gives the controller a name and a color to show.
            models.AddModel(new FormationModelImpl { ItemID = (int)FormationID.UNION_WAR_ATT, Alias = "TEST_UNION_WAR_ATT", IndexList = new List<long> { 7, 0, 0, 0, 0 } });
            models.AddModel(new UnionWarCastleLevelModel { ItemID = 1093000001, Alias = "TEST_LEVEL_1", Name = "l1", Color = "GREEN" });
            var resources = new ResourceOwner();
            var war = new UnionWar { ID = 5 };
            // InitOnData registers the models, the resources, war 5, the player, and the formation
            // and fighter owners, with no config texts.
            GodSetup.InitOnData(new Dictionary<string, string>(), models, resources, war, new Player(), new FormationOwner(), new FighterOwner());
            God.LocalData = LocalData.Create("UnionTests");
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            God.ViewManager.Register(new View(ViewKeys.FORMATION_VIEW, null));
            God.Context.AddElement(typeof(GodServer), new GodServer(NetClient.Create(), null, null));
            God.Context.AddElement(typeof(BattleService), new BattleService());
            // sendQueue is not public, so reflection reads it; after the fight, its last value is
            // the most recent request.
            var queue = (SortedList<int, GodRequest>)typeof(GodServer).GetField("sendQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server);
            var tips = new List<string>();
            // Every request to open a tip box is recorded, so the test can tell whether the attack
            // was refused.
            God.Context.GetMainEvents().onRequestTipBoxOpen.Add(info => tips.Add(info.Args.Tip));
            // One action point out of a maximum of two lets the first attack go ahead.
            resources.UpdateResource(new ResourcesDTO { __resType__ = (int)ResourcesType.GVG_ACTION_POINT, __number__ = 1, __maxNumber__ = 2 });
            var level = new GameObject("LevelIns").AddComponent<UnionWarCastleLevelController>();
            level.levelLabel = new GameObject("Level");
            level.nameLabel = new GameObject("Name");
            level.attackBtn = new GameObject("AttackBtn");
            level.repairBtn = new GameObject("RepairBtn");
            foreach (GameObject go in new[] { level.levelLabel, level.nameLabel }) go.AddComponent<UILabel>();
            foreach (GameObject go in new[] { level.attackBtn, level.repairBtn }) go.AddComponent<UIButton>();
            // The target is level 1093000001 of castle index 1 in union 4001, on the opponent's
            // side; the tick after it lets the controller update before the click.
            level.UpdateLevelInfo(new UnionWarCastleLevelInfo { ID = 1093000001, UnionID = 4001, CastleIndex = 1, CampType = UnionWarCampType.OPPONENT });
            EngineLoop.Tick(0.1f);

            // With an action point available, the click is expected to succeed. RequestBattle is
            // then called the way the formation's fight would call it, with the formation owner's
            // parameter.
            Assert.True(UICamera.Click(level.attackBtn));
            FormationIDS.RequestBattle(FormationID.UNION_WAR_ATT, DomainUtil.FormationOwner.GetParam(), null);
            GodRequest request = queue.Values[queue.Count - 1];
            Assert.Equal(BattleService.OPERATION_ID_UnionCastleBattle, request.HandlerID);
            // The battle request carries castle index 1 and then level 1093000001 as its first two
            // parameters, and no tip has been shown.
            Assert.Equal(1, request.ParamList[0]);
            Assert.Equal(1093000001L, request.ParamList[1]);
            Assert.Empty(tips);

            // Spending the last point makes the next click show only the one tip.
            resources.ChangeResource(ResourcesType.GVG_ACTION_POINT, -1);
            Assert.True(UICamera.Click(level.attackBtn));
            Assert.Equal(new[] { "行动力不足" }, tips.ToArray());
        }

        [Fact]
        public void AQuitReplyTakesTheMemberOutOfTheUnion()
        {
            UnionSOHandler handler = new UnionSOHandler();
            UnionOwner owner = new UnionOwner();
            Player player = new Player();
            player.PlayerID = 1;
            GodSetup.Init(owner, player);
            var members = new UnionMemberListDTO { __memberList__ = new List<UnionMemberDTO>
            {
                new UnionMemberDTO { __playerID__ = 1, __name__ = "me", __unionPositionID__ = 1 },
                new UnionMemberDTO { __playerID__ = 2, __name__ = "other", __unionPositionID__ = 3 },
            } };
            GodSetup.Deliver(handler, UnionService.OPERATION_ID_GetUnionMembers, members);
            // MemberNum is set to 2 by hand so the removal can be seen lowering it to 1.
            owner.MemberNum = 2;
            Assert.Equal("me", owner.ChairmanName);

            // A kick reply carrying player 2's ID removes only that member; player 1 and the
            // chairman name stay.
            GodSetup.Deliver(handler, UnionService.OPERATION_ID_Kick, new UnionMemberQuitDTO { __playerID__ = 2 });

            Assert.False(owner.HasMember(2));
            Assert.True(owner.HasMember(1));
            Assert.Equal(1, owner.MemberNum);
            Assert.Single(owner.GetUnionMemberInfoList());
        }

        [Fact]
        public void EnteringTheWarPutsThePlayersUnionOnItsOwnSideAndABattlesWarInfoKeepsTheNames()
        {
            var war = new UnionWar();
            Player player = new Player();
            player.UnionID = 20;
            GodSetup.Init(war, player);
            // The camp belongs to union 20, which is the player's own union.
            var camp = new UnionWarCampDTO { unionID = 20, castleList = new List<UnionCastleInfoDTO> { new UnionCastleInfoDTO { __index__ = 0, __star__ = 3 } } };

            // Union 20 defends against union 10. Because the player is in 20, the defending side
            // becomes OWN_SIDE with name "us" and star 9, and the attacking side, "them", becomes
            // the opponent.
            GodSetup.Deliver(new UnionWarSOHandler(), UnionWarService.OPERATION_ID_EnterUnionWar, new UnionWarDTO { id = 5,
                attackUnionID = 10, attackUnionName = "them", defUnionID = 20, defendUnionName = "us", defendStar = 9, warCamp = camp });
            UnionWarCamp own = war.GetCamp(UnionWarCampType.OWN_SIDE);
            Assert.Equal("us", own.UnionName);
            Assert.Equal(9, own.Star);
            Assert.Equal(3, own.GetCastle(0).Star);
            Assert.Equal("them", war.GetCamp(UnionWarCampType.OPPONENT).UnionName);

            var result = new BattleResultDTO();
            // The settlement's war info for the same war 5 sets the own side's star to 7 and the
            // opponent's to 2, while the names set by the enter reply stay.
            result._unionWarInfo = new UnionWarInfoDTO { __id__ = 5, __attackUnionID__ = 10, __attackStar__ = 2, __defUnionID__ = 20, __defendStar__ = 7 };
            GodSetup.Deliver(null, BattleService.OPERATION_ID_Settle, result);

            Assert.Equal(7, own.Star);
            Assert.Equal("us", own.UnionName);
            Assert.Equal(2, war.GetCamp(UnionWarCampType.OPPONENT).Star);
        }

        [Fact]
        public void CheckingAMemberSendsHisIDAndTheReplysTeamOpensInTheMemberInfoBox()
        {
            // StartGame runs the whole game, and the finally block calls StopGame even when an
            // assert fails.
            MainTests.StartGame();
            try
            {
                God.IconManager = GodSetup.Loaded(God.AS.Load<GameObject>("Icon", "IconStorage")).GetComponent<GodIconManager>();
                GameObject box = GodSetup.Loaded(God.AS.Load<GameObject>(UnionAssetBundleName.UNION_PANEL, "UnionActionBox"));
                UnionActionBoxController actions = box.GetComponent<UnionActionBoxController>();
                // Only the CHECK action is listed, so the first child of the grid is the check
                // button.
                actions.UnionActionTypeList = new List<UnionActionType> { UnionActionType.CHECK };
                actions.UnionMemberInfo = new UnionMemberInfo { ID = 101, PlayerID = 101, Name = "m101", UnionPositionID = 2 };
                EngineLoop.Tick(0.1f);
                Assert.True(UICamera.Click(box.transform.Find("Grid").GetChild(0).gameObject));
                // The check request is expected to carry member 101's player ID as its first
                // parameter.
                GodRequest check = MainTests.Requests().Find(r => r.HandlerID == FormationService.OPERATION_ID_GetColosseoTeamInfo);
                Assert.Equal(101L, check.ParamList[0]);

                var fighters = new List<FighterInfoDTO> { new FighterInfoDTO { __itemID__ = 1021000001, __qualityID__ = 4, __star__ = 2 }, new FighterInfoDTO { __index__ = 1, __itemID__ = 1013000002, __qualityID__ = 5 } };
                var team = new TeamInfoDTO { __name__ = "m101", __head__ = 1081000002, __level__ = 20, __formations__ = new List<FormationInfoDTO> { new FormationInfoDTO { __power__ = 2450, __indexList__ = fighters } } };
                // The callback is given a success reply (result 100) with a team of two fighters
                // and power 2450, in the form the server would send.
                check.Callback(new GodResponse { HandlerID = check.HandlerID, Result = 100, Body = team, Request = check });
                // Ticks up to 100 frames until the member check view is opened, then one more
                // frame before its labels are read.
                for (int frame = 0; frame < 100 && God.ViewManager.GetView(ViewKeys.UNION_MEMBER_CHECK_VIEW).State != View.ViewState.OPENED; frame++)
                {
                    EngineLoop.Tick(0.1f);
                }
                EngineLoop.Tick(0.1f);
                Transform info = God.ViewManager.GetView(ViewKeys.UNION_MEMBER_CHECK_VIEW).ViewRoot.transform;
                Assert.Contains("2450", info.Find("Power").GetComponent<UILabel>().text);
                // Both fighters are expected to show the fighter_blue background, although their
                // quality IDs differ (4 and 5).
                Assert.Equal(new[] { "fighter_blue", "fighter_blue" }, System.Array.ConvertAll(info.Find("Grid").GetComponentsInChildren<UnionFighterItemController>(), f => f.bg.GetComponent<UISprite>().spriteName));
            }
            finally
            {
                MainTests.StopGame();
            }
        }

        [Fact]
        public void BeforeTheDailyResetAMemberWhoBuiltSinceTheLastResetShowsTodaysCost()
        {
            UnionOwner owner = new UnionOwner();
            var models = new ItemModelOwner();
            models.AddModel(new ResourceModelImpl { ItemID = (int)ResourcesType.DIAMOND, Alias = "DIAMOND", Name = "钻石" });
            // The diamond model gives the cost its resource name, and the value config supplies
            // the build refresh time.
            GodSetup.Init(new Dictionary<string, string> { { "ValueConfig", "UNION_BUILD_REFRESH_TIME=5" } }, owner, models, new Player());
            // 03:00 on the server, two hours after the member built and before the 05:00 reset.
            System.DateTime epoch = CommonUtil.GetDateTimeFromServer(0);
            System.DateTime day = new System.DateTime(2026, 12, 13);
            // Server time 0 is taken as the epoch, so the start time is the millisecond offset of
            // 03:00 on that day. The finally block sets it back to 0 so later tests see the
            // default clock.
            GodClock.ServerStartTime = (long)(day.AddHours(3) - epoch).TotalMilliseconds;
            try
            {
                UnionMemberDTO member = Member(101, 3);
                // The last build at 01:00 lies after the previous reset and before today's, so
                // today's cost applies.
                member.__lastBuildTime__ = (long)(day.AddHours(1) - epoch).TotalMilliseconds;
                member.__todayBuildCost__ = new ActionResultDTO { action = (int)GodAction.RESOURCES_BUY_NOMAL,
                    demandResultList = new List<DemandResultDTO> { new DemandResultDTO { itemID = (int)ResourcesType.DIAMOND, demandType = 1, expectValue = 10 } } };
                GodSetup.Deliver(new UnionSOHandler(), UnionService.OPERATION_ID_GetUnionMembers, new UnionMemberListDTO { __memberList__ = new List<UnionMemberDTO> { member } });

                // The description is expected to begin with the spent-today text followed by 10,
                // the expected value of the diamond demand.
                Assert.StartsWith("今日已花费 10", owner.GetUnionMemberInfoList()[0].GetBuildDesc());
            }
            finally
            {
                GodClock.ServerStartTime = 0;
            }
        }
    }
}
