/*
 * Wires the main game reactions to server, login, view and domain events, all subscribed once in
 * AfterAdded. A lost connection starts a DoReconnect fiber that retries until Connect succeeds and
 * then runs DoAuthorized, but a response with result 1001005 sets faultResponse, which blocks
 * every later automatic reconnect for this handler. Failed requests become tips, a diamond
 * purchase box or an onSystemErrorCode event in HandleRequestException. Opening, closing or waking
 * a view re-evaluates the main camera, and the back request toggles a quit confirmation whose
 * callback lets onWillExit listeners veto Application.Quit.
 */
namespace bralania.god.main
{
    using bralania.god.basal;
    using UnityEngine;
    using System;
    using System.Collections;
    using bralania.god.common;
    using bralania.god.player;
    using bralania.god.server;
    using dto;
    using bralania.god.battle;
    using bralania.god.battlestage;
    using bralania.god.contentTip;

    public class MainEventHandler : GodEventHandler
    {
        private GameObject UIContainer;

        private float reconnectWaitTime;
        private bool quitConfirming;
        private bool faultResponse;//如果验证失败为true，则不开启自动重连
        protected override void AfterAdded()
        {
            base.AfterAdded();

            // With RECONNECT_WAIT_TIME absent the wait time is 0, so the first failed Connect in
            // DoReconnect opens the reconnect view as soon as ConnectTime is at least 0.
            this.reconnectWaitTime = God.GetPValue().GetFloat("RECONNECT_WAIT_TIME", 0f);

            God.Events.Server.onFaultResponse.Add(e =>
            {
                int index = e.Args.Result;

				// Result 1001005 still flows on into HandleRequestException below, so its tip or
				// error event comes alongside the off-line view.
				if(1001005 == index)
				{
					faultResponse = true;
                    God.ViewManager.OpenView(ViewKeys.OFF_LINE_VIEW, null);
				}
				
				HandleRequestException(e.Args);
			});

            God.Server.Client.OnConnectionChanged.Add(e =>
            {
                // Only the disconnected state starts a reconnect, and never once faultResponse is
                // set; RunFiber lets the reconnect run outside this change callback.
                if (!e.Sender.Connected && !faultResponse)
                {
                    God.RunFiber(DoReconnect(), 0);
                }
			});

            MainEventsEx.GetMainEvents(God.Context).onLoginSuccessd.Add(e =>
            {
                // Local data is keyed by account plus OpenID, so each account and login identity
                // keeps its own settings; it must exist before the loop below reads it.
                God.LocalData = LocalData.Create(God.PFToken.Account + God.OpenID);

                foreach (var o in Enum.GetValues(typeof(PlayerSysSetType)))
                {
                    PlayerSysSetType st = (PlayerSysSetType)(int)o;

                    string key = GodPlayerSysSetTypes.GetLocalDataKey(st);
                    // A stored non-empty string wins and is parsed with Convert.ToBoolean, which
                    // accepts only true or false text, ignoring case, and throws on anything else;
                    // with nothing stored the setting falls back to IsPush. Example: a key holding
                    // "False" turns that setting off even when IsPush returns true.
                    if (!string.Empty.Equals(God.LocalData.GetString(key, string.Empty)))
                        GodPlayerSysSetTypes.DoSysSet(st, Convert.ToBoolean(God.LocalData.GetString(key, string.Empty)));
                    else
                        GodPlayerSysSetTypes.DoSysSet(st, GodPlayerSysSetTypes.IsPush(st));
                }
            });

            MainEventsEx.GetMainEvents(God.Context).onGameInitCompleted.Add(e =>
            {
                // Reminders are requested once init completes; CheckRemindCallback applies them
                // when the response arrives.
                God.GetService<PlayerService>().CheckRemind(this.CheckRemindCallback);

                God.BattleSetting = BattleSetting.Create();               
            });

            // A change in an owner that a tip reads sends that tip again.
            God.Context.GetMailEvents().GetOnMailOwnerChange().Add(e => DomainUtil.ContentTipOwner.SendEvent(ContentTipType.MAIL));
            God.Context.GetMissionEvents().GetOnMissionOwnerChange().Add(e =>
            {
                DomainUtil.ContentTipOwner.SendEvent(ContentTipType.DAILY_MISSION);
                DomainUtil.ContentTipOwner.SendEvent(ContentTipType.GOAL_MISSION);
            });
            God.Context.GetChatEvents().GetOnChannelChange().Add(e =>
            {
                DomainUtil.ContentTipOwner.SendEvent(ContentTipType.CHAT);
                DomainUtil.ContentTipOwner.SendEvent(ContentTipType.UNION_WAR_CHAT);
            });
            God.Context.GetColosseoEvents().GetOnColosseoRecordChange().Add(e => DomainUtil.ContentTipOwner.SendEvent(ContentTipType.COLOSSEO));

			God.Events.View.onViewRootLoaded.Add(e =>
			{
				View view = e.Sender;
				// Guide views get the shared GuidePanel under their root, and the wait, reconnect,
				// off-line and skill-unlock tip views get the shared TipsPanel; since a GameObject
				// has one parent, each panel ends up under the matching view that loaded last.
				if (view.Key == ViewKeys.GUIDE_VIEW
					|| view.Key == ViewKeys.GUIDE_MASK_VIEW
					|| view.Key == ViewKeys.GUIDE_ANIME_VIEW)
				{
					GodUnityUtil.AddChildAndReset(view.ViewRoot, God.UI.GuidePanel);
				}

				if (view.Key == ViewKeys.WAIT_LOADING_VIEW 
				    || view.Key == ViewKeys.RECONNECTING_VIEW 
				    || view.Key == ViewKeys.OFF_LINE_VIEW 
				    || view.Key == ViewKeys.RECONNECT_VIEW
				    || view.Key == ViewKeys.UNLOCK_SKILL_TIPS_VIEW)
				{
					GodUnityUtil.AddChildAndReset(view.ViewRoot, God.UI.TipsPanel);
				}
			});

            // All three view transitions re-run SwitchMainCamera so the camera matches whichever
            // panel is current afterwards.
            God.Events.View.onOpened.Add(e =>
            {
                SwitchMainCamera();
            });
            God.Events.View.onClose.Add(e =>
            {
				SwitchMainCamera();
			});
			God.Events.View.onWakeUped.Add(e =>
            {
                SwitchMainCamera();
            });

            MainEventsEx.GetMainEvents(God.Context).onRequestBack.Add(e =>
            {
                // The first back request opens the quit box; a second one, while quitConfirming is
                // set, plays the return sound and closes the box through onRequestConfirmBoxClose.
                if (!quitConfirming)
                {
                    string desc = "您真的要退出游戏吗？";
                    Action callback = () =>
                    {
                        // The exit is announced first and performed only if no onWillExit listener
                        // called Termination on this argument object.
                        OnExitArgs eExit = new OnExitArgs();
                        MainEventsEx.GetMainEvents(God.Context).onWillExit.Trigger(this, eExit);

                        if (eExit.Continue)
                            Application.Quit();
                    };

                    ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.DEFAULT_BOX, desc, callback);
                    this.quitConfirming = true;
                }
                else
                {
                    God.AudioManager.PlayAudio(GodAudioName.COMMON_RETURN, false);
                    MainEventsEx.GetMainEvents(God.Context).onRequestConfirmBoxClose.Trigger(this, new EventArgs());
                    this.quitConfirming = false;
                }
            });
        }

        private void SwitchMainCamera()
        {
            // The main camera is closed under the key SHOW_PANEL_VIEW when a current panel exists
            // and does not set NO_BG to true; with no panel, or a NO_BG panel, it is opened under
            // that same key.
            var panel = God.ViewManager.CurrPanel;
            if (panel != null && !panel.GetAttr<bool>("NO_BG", false))
            {
                God.ViewManager.CloseMainCamera("SHOW_PANEL_VIEW");
            }
            else
            {
                God.ViewManager.OpenMainCamera("SHOW_PANEL_VIEW");
            }
        }

        /// <summary>
        /// Retries Connect once a second until it succeeds; once ConnectTime reaches
        /// RECONNECT_WAIT_TIME it opens the reconnect view on each failed try and waits for
        /// onRequestReconnect, then closes the view and tries again.
        /// </summary>
        IEnumerator DoReconnect()
        {
            yield return null; // 防止Connection 变化造成的递归函数执行

            do
            {
                if (God.Server.Client.Connect())
                {
                    // Authorization runs in its own fiber and the loop ends, so this fiber
                    // finishes as soon as a connection is made.
                    God.RunFiber(DoAuthorized(), 0);
                    break;
                }
                else
                {
                    if (God.Server.Client.ConnectTime >= reconnectWaitTime)
                    {
                        God.ViewManager.OpenView(ViewKeys.RECONNECT_VIEW, null);

                        yield return Catcher.ForEvent(MainEventsEx.GetMainEvents(God.Context).onRequestReconnect);
                        God.ViewManager.CloseView(ViewKeys.RECONNECT_VIEW);
                    }

                    // After each failed try, and after a reconnect request, it waits one second
                    // before calling Connect again.
                    yield return new WaitForSeconds(1.0f);
                }

            } while (true);
        }

        IEnumerator DoAuthorized()
        {
            // Skips authorization when one is already in progress; an error is only logged, with
            // no further reconnect or retry from here.
            if (!God.Server.Authorizing)
            {
                CResult result = God.Server.Authorized();
                yield return result;

                if (result.IsError)
                {
                    Debug.LogError("重登失败");
                    yield break;
                }
                else
                    Debug.Log("重登成功");
            }
        }

		private void HandleRequestException(GodResponse response)
		{
			if (DomainUtil.ItemModelOwner.HasModel(response.Result))
			{
				TryToDoFailDTO dto = response.GetDTO<TryToDoFailDTO>();
				// With a TryToDoFailDTO, a cost shortfall opens the diamond purchase box when the
				// missing item is the diamond resource, or else shows a not-enough tip with the
				// item's name; an unknown item ID shows nothing. Any other demand type shows the
				// SystemErrorModel description stored under the result code.
				if (dto != null)
				{
					if (GodDemandType.COST_DEMAND.Equals((GodDemandType)dto.demandType))
					{
						if (dto.itemID == DomainUtil.ResourceOwner.GetResourceByType(ResourcesType.DIAMOND).ItemID)
						{
							ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.BUY_DIAMOND_BOX);
						}
						else if (DomainUtil.ItemModelOwner.HasModel(dto.itemID))
						{
							ShowTip(string.Format("{0}不足", DomainUtil.ItemModelOwner.GetModel(dto.itemID).Name));
						}
					}
					else
					{
						ShowTip(DomainUtil.ItemModelOwner.GetModel<SystemErrorModel>(response.Result).Desc);
					}
				}
				else
				{
                    // Without a DTO the code is broadcast as onSystemErrorCode, and a tip appears
                    // only if DomainUtil has a model for it.
                    MainEventsEx.GetMainEvents(God.Context).onSystemErrorCode.Trigger(this, SystemErrorCodeArgs.Create(response.Result));

					if (DomainUtil.HasModel(response.Result))
					{
						string hintDesc = DomainUtil.GetModel<SystemErrorModel>(response.Result).Desc;
						ShowTip(hintDesc);
					}
				}
			}
			else
			{
				// Unknown error codes are shown only on the three internal Bralania channels.
				if (God.ChannelType == ChannelType.CHANNEL_BRALANIA_WIN
							|| God.ChannelType == ChannelType.CHANNEL_BRALANIA_IOS
							|| God.ChannelType == ChannelType.CHANNEL_BRALANIA_ANDROID)
				{
					ShowTip("没有此错误码:" + response.Result + " (只有内网渠道会显示)");
				}
			}
		}

        private void ShowTip(string tip)
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create(tip));
        }

        private void CheckRemindCallback(GodResponse response)
        {
            // A failed response is ignored, leaving the owners' values as they were.
            if (response.Succeed)
            {
                // The remind's flags go to the owners that the tips below read; a record newer than
                // the record panel's last opening asks for the records.
                RemindDTO remind = response.GetDTO<RemindDTO>();
                DomainUtil.MailOwner.NewMail = remind.newMail;
                DomainUtil.ChatChannelOwner.UpdateChannelNewMessageTime(ChatChannelType.PERSON, remind.chatNewRecordTime);
                if (remind.colosseoNewRecordTime > DomainUtil.ColosseoRecordOwner.LastOpenTime)
                {
                    ColosseoEventsEx.GetOnColosseoNewRecord(ColosseoEventsEx.GetColosseoEvents(God.Context)).Trigger(this, null);
                }
                foreach (var item in Enums.GetValues<ContentTipType>())
                {
                    DomainUtil.ContentTipOwner.SendEvent(item);
                }
            }
        }


    }
}
