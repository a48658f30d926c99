using System.Collections.Generic;
using System.Reflection;
using bralania.god.basal.netx;
using bralania.god.activity;
using bralania.god.basal;
using bralania.god.manor;
using bralania.god.player;
using bralania.god.server;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ActivityTests
    {
        /// <summary>
        /// Builds a record whose single reward item holds the given state; the reward item's own
        /// signNum is always 1, and only the record's signNum varies.
        /// </summary>
        static SignRecordDTO Record(int signNum, SignState state)
        {
            return new SignRecordDTO { signNum = signNum, rewardItemList = new List<SignRewardItemDTO> {
                new SignRewardItemDTO { itemID = 1, signNum = 1, state = (int)state, awardList = new AwardListDTO { awardList = new List<AwardDTO>() } } } };
        }

        [Fact]
        public void ASignRecordGoesToTheSignInItsRequestNamed()
        {
            var sign = new SignOwner();
            var openGift = new OpenGiftOwner();
            GodSetup.Init(sign, openGift);
            var handler = new ActivitySOHandler();

            // The last argument is the item ID the request named. An ID other than
            // GodItemType.SIGN sends the record to the open gift, so the sign stays empty.
            GodSetup.Deliver(handler, SignService.OPERATION_ID_GetSignRecord, Record(3, SignState.REWARDED), 100, 1078000000);
            Assert.Equal(3, openGift.SignNum);
            Assert.True(openGift.IsAllFinished());
            Assert.Empty(sign.GetSignList());

            // The same operation, now naming GodItemType.SIGN, lands on the sign alone.
            GodSetup.Deliver(handler, SignService.OPERATION_ID_GetSignRecord, Record(1, SignState.FINISHED), 100, (int)GodItemType.SIGN);
            Assert.Equal(1, sign.SignNum);
            Assert.True(sign.HasFinished());
            // The second delivery leaves the open gift's count from the first one unchanged.
            Assert.Equal(3, openGift.SignNum);
        }

        [Fact]
        public void TheActivityMenuOpensTheViewOfEachButton()
        {
            VIPOwner vip = new VIPOwner();
            GodSetup.Init(vip);
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            God.AudioManager = new GameObject("AudioManager").AddComponent<GodAudioManager>();
            foreach (string key in new[] { ViewKeys.ACTIVITY_VIEW, ViewKeys.VIP_VIEW, ViewKeys.TIME_LIMIT_RANK })
            {
                God.ViewManager.Register(new View(key, null));
            }
            God.AddEventHandler(new ActivityEventHandler());
            List<string> opened = new List<string>();
            God.Events.View.onOpen.Add(info => opened.Add(info.Sender.Key + ":" + info.Args.Param));
            vip.VIPViewType = VIPViewType.VIP;

            foreach (ManorMenuType type in new[] { ManorMenuType.LOGIN, ManorMenuType.CHARGE, ManorMenuType.TIME_LIMIT_RANK })
            {
                // Each click starts with no panel open, so each menu type's own view open is
                // recorded.
                God.ViewManager.CloseAllPanels();
                God.Context.GetManorEvents().onManorMenuClick.Trigger(null, ManorMenuArgs.Create(new ManorMenuInfo(type)));
                // The open is asserted only after a frame has ticked.
                EngineLoop.Tick(0.1f);
            }

            // LOGIN opens the activity view with OPEN_GIFT as its parameter. CHARGE and
            // TIME_LIMIT_RANK open their views with an empty one.
            Assert.Equal(new[] { ViewKeys.ACTIVITY_VIEW + ":OPEN_GIFT", ViewKeys.VIP_VIEW + ":", ViewKeys.TIME_LIMIT_RANK + ":" }, opened.ToArray());
            // The CHARGE click overwrites the VIP type set above.
            Assert.Equal(VIPViewType.CHARGE, vip.VIPViewType);
        }

        [Fact]
        public void AChargeOrdersItsPlanAndNothingIsPaidWithoutThePlatform()
        {
            PayPlanOwner payPlans = new PayPlanOwner();
            GodSetup.Init(payPlans, new ResourceOwner());
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            God.Context.AddElement(typeof(GodServer), new GodServer(NetClient.Create(), null, null));
            God.Context.AddElement(typeof(PayPlanService), new PayPlanService());
            God.AddEventHandler(new ActivityEventHandler());
            List<int> paid = new List<int>();
            God.Context.GetPlayerEvents().onPaySuccess.Add(info => paid.Add(info.Args));

            God.Context.GetMainEvents().onRequestPay.Trigger(null, new PayPlanModel { ItemID = 4, Name = "300钻石", TypeName = "PAY" });
            // sendQueue is private and read by reflection, so renaming the field breaks this test.
            var queue = (SortedList<int, GodRequest>)typeof(GodServer).GetField("sendQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server);
            GodRequest order = new List<GodRequest>(queue.Values).Find(r => r.HandlerID == PayPlanService.OPERATION_ID_Order);
            // The order request carries only the plan's ItemID.
            Assert.Equal(new object[] { 4 }, order.ParamList.ToArray());

            GodResponse response = new GodResponse { HandlerID = order.HandlerID, Result = 100, Request = order };
            response.Body = new PayPlanOrderDTO { orderID = 1, planID = 4, amount = 30, number = 1 };
            // The reply goes straight to the request's callback, as a reply from the wire would.
            order.Callback(response);
            EngineLoop.Tick(0.1f);

            // With no platform to pay, the order records no plan and raises no pay success.
            Assert.False(payPlans.HasPayPlan(4));
            Assert.Empty(paid);
        }

        [Fact]
        public void FirstChargeIsOpenWhileTheLoginHoldsItsMission()
        {
            ItemModelOwner models = new ItemModelOwner();
            models.AddModel(new bralania.god.mission.MissionModelImpl { ItemID = 1031000202, Alias = "FIRST_CHARGE", Type = "PAY_PLAN_ACTIVITY" });
            ManorActivityOwner activities = new ManorActivityOwner();
            GodSetup.Init(models, new bralania.god.mission.MissionOwner(), new Player(), activities);

            // The mission with the FIRST_CHARGE alias, in state 5, is what opens the first-charge
            // menu. The accumulate-pay menu stays hidden.
            GameDataProcessor.Ins.Process(new GameDTO { missionList = new MissionListDTO { missionList = new List<MissionDTO> {
                new MissionDTO { itemID = 1031000202, missionState = 5 } } } });
            Assert.True(activities.IsOpen(ManorMenuType.FIRST_CHARGE));
            Assert.True(ManorMenuType.FIRST_CHARGE.IsShow());
            Assert.False(ManorMenuType.OS_ACCUMULATE_PAY_PLAN.IsShow());
        }
    }
}
