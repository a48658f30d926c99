/*
 * Replies passed to GodSetup.Deliver update the domain objects that GodSetup.Init registered. A
 * rename reply sets the player's name and head, and a VIP alteration attached to a plain BaseDTO
 * reaches VIPOwner with no handler at all. The third test drives the create-role prefab through
 * EngineLoop ticks and UICamera clicks, and reads the request it queued from GodServer's private
 * sendQueue. It then invokes that request's callback with two replies in turn to see which one
 * marks creation as succeeded.
 */
using System.Collections.Generic;
using System.Reflection;
using bralania.god.basal;
using bralania.god.basal.netx;
using bralania.god.player;
using bralania.god.server;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class PlayerTests
    {
        [Fact]
        public void ARenameReplyGivesThePlayerTheNewNameAndHead()
        {
            var player = new Player();
            GodSetup.Init(player);

            GodSetup.Deliver(new PlayerSOHandler(), PlayerService.OPERATION_ID_Rename, new RoleDTO { playerID = 1, name = "新名", head = 3 });

            Assert.Equal("新名", player.Name);
            Assert.Equal(3, player.Head);
        }

        [Fact]
        public void AReplysVipAlterationGivesTheVipItsLevel()
        {
            var vip = new VIPOwner();
            GodSetup.Init(vip);
            var reply = new BaseDTO();
            reply._vipAlter = new VipDTO { level = 2, exp = 30, maxExp = 100 };

            // The handler is null, so the VIP alteration is picked up from the reply's base fields
            // and not by a handler for the use-gift-card operation.
            GodSetup.Deliver(null, PlayerService.OPERATION_ID_UseGifCard, reply);

            Assert.Equal(2, vip.Level);
            Assert.Equal(30, vip.Exp);
        }

        [Fact]
        public void TheCreateRolePanelSendsTheChosenGenderAndTheLoaderGoesOnOnlyOnASucceededReply()
        {
            GodSetup.Init(new Player());
            God.Context.AddElement(typeof(ViewManager), new ViewManager());
            God.Context.AddElement(typeof(GodServer), new GodServer(NetClient.Create(), null, null));
            God.Context.AddElement(typeof(PlayerService), new PlayerService());
            string views = DramaTests.DataPath("StreamingAssets/StandaloneWindows/");
            God.AudioManager = Object.Instantiate(AssetBundle.LoadFromFile(views + "AudioManager").LoadAsset<GameObject>("AudioManager")).GetComponent<GodAudioManager>();
            GameObject panel = Object.Instantiate(AssetBundle.LoadFromFile(views + "Login").LoadAsset<GameObject>("CreateRolePanel"));
            // Start, then the first Update picks a gender at random.
            EngineLoop.Tick(0.1f);
            EngineLoop.Tick(0.1f);

            // Clicking FemaleBtn replaces the random pick, so the gender that gets sent is known.
            UICamera.Click(panel.transform.Find("FemaleBtn").gameObject);
            UICamera.Click(panel.transform.Find("CreateBtn").gameObject);
            var queue = (SortedList<int, GodRequest>)typeof(GodServer).GetField("sendQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server);
            // The SortedList orders by key, and its last value is taken as the request just
            // queued.
            GodRequest request = queue.Values[queue.Count - 1];
            Assert.Equal(PlayerService.OPERATION_ID_CreatePlayer, request.HandlerID);
            // The gender travels as the second parameter, in upper case.
            Assert.Equal("FEMALE", request.ParamList[1]);

            // A result of 1101 leaves CreateSucceed false. Only the later reply with result 100
            // and a LoginDTO body sets it and makes God.HasRole true.
            request.Callback(new GodResponse { Result = 1101 });
            Assert.False(panel.GetComponent<CreateRoleController>().CreateSucceed);
            request.Callback(new GodResponse { Result = 100, Body = new LoginDTO { serverTime = 1000 } });
            Assert.True(panel.GetComponent<CreateRoleController>().CreateSucceed);
            Assert.True(God.HasRole);
        }
    }
}
