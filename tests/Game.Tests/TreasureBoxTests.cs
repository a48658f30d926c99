/*
 * Box replies and the box panel are checked. The first test feeds two info replies and shows that
 * a reply updates only the box types it lists, in the same TreasureBox objects, while other types
 * keep their values. The second loads the panel with two free gold draws, opens the gold box for
 * free, and delivers the open reply with a countdown. It then checks that the next open is sent as
 * paid. Box builds a box DTO whose cost asks for 10000 coin; Sent reads the last queued request
 * from GodServer's private sendQueue by reflection.
 */
using System.Collections.Generic;
using System.Reflection;
using bralania.god.basal;
using bralania.god.basal.netx;
using bralania.god.server;
using bralania.god.treasurebox;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class TreasureBoxTests
    {
        static TreasureBoxDTO Box(TreasureBoxType type, long id, long freeSpace, int needTimes)
        {
            return new TreasureBoxDTO { boxType = (int)type, id = id, freeSpace = freeSpace, needTimes = needTimes, cost = new ActionResultDTO {
                demandResultList = new List<DemandResultDTO> { new DemandResultDTO { itemID = (int)ResourcesType.COIN, demandType = 1, expectValue = 10000 } } } };
        }

        [Fact]
        public void BoxInfoRepliesUpdateTheBoxesTheyNameAndKeepTheOthers()
        {
            var owner = new TreasureBoxOwner();
            GodSetup.Init(owner, new ItemModelOwner());
            var handler = new TreasureBoxSOHandler();
            GodSetup.Deliver(handler, TreasureBoxService.OPERATION_ID_GetTreasureBoxInfo, new TreasureBoxListDTO { boxList = new List<TreasureBoxDTO> {
                Box(TreasureBoxType.GOLD, 1, 0, 3), Box(TreasureBoxType.DIAMOND, 2, 60000, 5) } });
            TreasureBox gold = owner.GetBoxByType(TreasureBoxType.GOLD);
            Assert.Equal(3, gold.NeedTimes);

            GodSetup.Deliver(handler, TreasureBoxService.OPERATION_ID_GetTreasureBoxInfo, new TreasureBoxListDTO { boxList = new List<TreasureBoxDTO> {
                Box(TreasureBoxType.GOLD, 9, 30000, 2) } });

            // The owner updates the gold box in place, so the reference taken earlier sees the new
            // values even though the id changed.
            Assert.Same(gold, owner.GetBoxByType(TreasureBoxType.GOLD));
            Assert.Equal(2, gold.NeedTimes);
            Assert.Equal(30000, gold.FreeSpace);
            Assert.Equal(5, owner.GetBoxByType(TreasureBoxType.DIAMOND).NeedTimes);
            // TEN_GOLD is in neither reply, so no box of that type exists.
            Assert.False(owner.HasBox(TreasureBoxType.TEN_GOLD));
        }

        /// <summary>The request queued last for the wire.</summary>
        static GodRequest Sent()
        {
            var queue = (SortedList<int, GodRequest>)typeof(GodServer).GetField("sendQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server);
            // SortedList values follow key order, so the last one is taken as the latest request.
            return queue.Values[queue.Count - 1];
        }

        [Fact]
        public void AGoldBoxWithFreeDrawsOpensFreeAndAfterTheReplyWaitsForItsCountdown()
        {
            var owner = new TreasureBoxOwner();
            var resources = new ResourceOwner();
            GodSetup.InitOnData(new Dictionary<string, string>(), owner, resources, new ItemModelOwner());
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            God.ViewManager.Register(new View(ViewKeys.TREASURE_AWARD_VIEW, null));
            God.Context.AddElement(typeof(GodServer), new GodServer(NetClient.Create(), null, null));
            God.AddService(new TreasureBoxService());
            // These resources are set with only their type.
            foreach (ResourcesType type in new[] { ResourcesType.DIAMOND, ResourcesType.COIN, ResourcesType.DIAMOND_BOX_FREE_TIMES })
            {
                resources.UpdateResource(new ResourcesDTO { resType = (int)type });
            }
            // Two of five free gold draws give the "(2/5)" in the gold box's label.
            resources.UpdateResource(new ResourcesDTO { resType = (int)ResourcesType.GOLD_BOX_FREE_TIMES, number = 2, maxNumber = 5 });
            foreach (TreasureBoxType type in new[] { TreasureBoxType.GOLD, TreasureBoxType.DIAMOND, TreasureBoxType.TEN_DIAMOND })
            {
                // Each box's id is its type value, with no free time and no needed times, so no
                // countdown runs at the start.
                owner.ChangeBox(Box(type, (long)type, 0, 0));
            }
            GameObject view = GodSetup.Loaded(God.AS.Load<GameObject>("TreasureBoxUI", "TreasureBoxUI"));
            EngineLoop.Tick(0.1f);
            try
            {
                Transform gold = view.transform.Find("BoxContainer/BoxItem");
                Assert.Equal("免费使用(2/5)", gold.Find("TimeLabel").GetComponent<UILabel>().text);

                Assert.True(UICamera.Click(gold.Find("BoxIcon").gameObject));
                // The open request carries the box type and true for a free open.
                Assert.Equal(new object[] { (int)TreasureBoxType.GOLD, true }, Sent().ParamList.ToArray());
                // The reply gives gold a free time of 600000 and lowers the free draws to 1 of 5.
                GodSetup.Deliver(new TreasureBoxSOHandler(), TreasureBoxService.OPERATION_ID_OpenBox, new BoxAwardDTO { boxInfo = Box(TreasureBoxType.GOLD, 1, 600000, 0),
                    awardList = new List<AwardDTO>(), _resourcesAlterList = new List<ResourcesAlterDTO> { new ResourcesAlterDTO { resType = (int)ResourcesType.GOLD_BOX_FREE_TIMES, current = 1, maxNum = 5 } } });
                EngineLoop.Tick(0.1f);
                // After a tick the label shows the countdown, ending in its suffix, in place of
                // the free count.
                Assert.EndsWith("后免费", gold.Find("TimeLabel").GetComponent<UILabel>().text);

                // Free draws are left, but the countdown runs: the next open is paid.
                Assert.True(UICamera.Click(gold.Find("BoxIcon").gameObject));
                // The same click now sends false.
                Assert.Equal(new object[] { (int)TreasureBoxType.GOLD, false }, Sent().ParamList.ToArray());
            }
            finally
            {
                // The view leaves the shared events it listens to.
                view.SetActive(false);
            }
        }
    }
}
