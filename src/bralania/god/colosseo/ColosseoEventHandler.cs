/*
 * Reacts to game events for the arena. It opens the arena panel when the arena building is clicked
 * and finishes setting up panels when their roots load or open. It re-enters the arena after a
 * battle or on a configured error code, and it fetches records when a new-record event fires. A
 * rank change is held in rankChangeEvent until a battle stage closes while the arena view is open.
 * The rank-up popup is then loaded, and its callback clears the field. All subscriptions are made
 * in AfterAdded.
 */
using bralania.core;
using bralania.god.basal;
using bralania.god.battlestage;
using bralania.god.common;
using bralania.god.manor;
using System;

namespace bralania.god.colosseo
{
    class ColosseoEventHandler : GodEventHandler
    {
        /// <summary>
        /// Latest rank change, stored by ColosseoRankChangeHandler. A later change overwrites an
        /// earlier one, and only LoadRankHighCallback sets it back to null.
        /// </summary>
        private ColosseoRankChangeEvent rankChangeEvent;

        public ColosseoEventHandler()
        {
        }

        protected override void AfterAdded()
        {
            base.AfterAdded();
            ManorEventsEX.GetManorEvents(God.Context).onBuildingClick.Add(BuildingClickHandler);
            God.Events.View.onOpened.Add(ViewOpenedHandler);
            God.Events.View.onViewRootLoaded.Add(ViewRootLoadedHandler);
            God.Events.BattleStage.onStageClosed.Add(BattleStageClosedHandler);
            ColosseoEventsEx.GetOnColosseoRankChange(ColosseoEventsEx.GetColosseoEvents(God.Context)).Add(ColosseoRankChangeHandler);
            ColosseoEventsEx.GetOnColosseoNewRecord(ColosseoEventsEx.GetColosseoEvents(God.Context)).Add(ColosseoNewRecordHandler);
            MainEventsEx.GetMainEvents(God.Context).onSystemErrorCode.Add(SystemErrorCodeHandler);
        }

        private void SystemErrorCodeHandler(EventInfo<SystemErrorCodeArgs, object> info)
        {
            // The code to match is read from PValue, with 0 used if the key is missing. On a
            // match, Enter is sent again, and its reply in ColosseoSOHandler refills rank,
            // cooldown and opponents.
            if (info.Args.Code.Equals(God.GetPValue().GetInt("COLOSSEO_DOWN_RANK_ERROR_CODE", 0)))
            {
                God.GetService<bralania.god.server.ColosseoService>().Enter(null);
            }
        }

        private void BuildingClickHandler(EventInfo<BuildingClickArgs, object> info)
        {
            if (info.Args.Info.GetBuildingType().Equals(BuildingType.COLOSSEO))
            {
                God.ViewManager.OpenView(ViewKeys.COLOSSEO_VIEW);
            }
        }

        private void ViewRootLoadedHandler(EventInfo<ViewEventArgs, View> info)
        {
            if (info.Sender.Key.Equals(ViewKeys.COLOSSEO_VIEW))
            {
                // Each of the five arena panel roots gets AddChildAndReset once its prefab has
                // loaded. The rule panel also gets its close button bound, because it has no
                // controller.
                info.Sender.ViewRoot.AddChildAndReset();
            }
            else if (info.Sender.Key.Equals(ViewKeys.COLOSSEO_RANK_VIEW))
            {
                info.Sender.ViewRoot.AddChildAndReset();
            }
            else if (info.Sender.Key.Equals(ViewKeys.COLOSSEO_RECORD_VIEW))
            {
                info.Sender.ViewRoot.AddChildAndReset();
            }
            else if (info.Sender.Key.Equals(ViewKeys.COLOSSEO_RULE_VIEW))
            {
                info.Sender.ViewRoot.AddChildAndReset();
                // The rule panel has no controller of its own; its close button is joined here.
                UIEventListener.Get(info.Sender.ViewRoot.transform.Find("CloseBtn").gameObject).onClick = RuleCloseHandler;
            }
            else if (info.Sender.Key.Equals(ViewKeys.COLOSSEO_RANK_PLAYER_VIEW))
            {
                info.Sender.ViewRoot.AddChildAndReset();
            }
        }


        private void ViewOpenedHandler(EventInfo<ViewEventArgs, View> info)
        {
            if (info.Sender.Key.Equals(ViewKeys.COLOSSEO_VIEW))
            {
                // Opening the arena panel sends Enter. ColosseoSOHandler.EnterColosseoHandler
                // handles the reply, fills the Colosseo domain and fires OnColosseoChange.
                God.GetService<bralania.god.server.ColosseoService>().Enter(null);
            }
            else if (info.Sender.Key.Equals(ViewKeys.COLOSSEO_RANK_VIEW))
            {
                info.Sender.ViewRoot.GetComponent<ColosseoRankPanelController>().GetRankInfo();
            }
            else if (info.Sender.Key.Equals(ViewKeys.COLOSSEO_RECORD_VIEW))
            {
                info.Sender.ViewRoot.GetComponent<ColosseoRecordPanelController>().IsChange = true;
                GetColosseoRecordOwner().LastOpenTime = GodClock.GetServerTime();
                // The records are read now, so the red points that show new ones are checked again.
                DomainUtil.ContentTipOwner.SendEvent(bralania.god.contentTip.ContentTipType.COLOSSEO);
            }
            else if (info.Sender.Key.Equals(ViewKeys.COLOSSEO_RANK_PLAYER_VIEW))
            {
                // The open parameter is cast to ColosseoPlayer, so an opener that passes another
                // type causes an InvalidCastException here.
                info.Sender.ViewRoot.GetComponent<ColosseoRankPlayerInfoController>().UpdateData((ColosseoPlayer)info.Args.Param);
            }
        }

        /// <summary>处理战场关闭时，记录发生变化时，观察排名变化</summary>
        private void BattleStageClosedHandler(EventInfo<object, BattleStage> info)
        {
            // If the arena view is not open, nothing happens and rankChangeEvent stays stored
            // until a later battle closes while it is open.
            if (God.ViewManager.GetView(ViewKeys.COLOSSEO_VIEW).State == View.ViewState.OPENED)
            {
                //重新刷新玩家信息
                God.GetService<bralania.god.server.ColosseoService>().Enter(null);
                //排名上升处理
                if (rankChangeEvent != null && rankChangeEvent.HighRank)
                {
                    // The event is passed as the load's user data, so the callback gets this
                    // snapshot even if the field is replaced before the load finishes.
                    God.AS.Load<UnityEngine.GameObject, ColosseoRankChangeEvent>(ColosseoAssetBundleName.COLOSSEO, "ColosseoRankHighPanel", LoadRankHighCallback, rankChangeEvent);
                }
            }
        }

        private void RuleCloseHandler(UnityEngine.GameObject obj)
        {
            God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_CLOSEUI);
            God.ViewManager.CloseView(ViewKeys.COLOSSEO_RULE_VIEW);
        }

        private void LoadRankHighCallback(UnityEngine.GameObject obj, ColosseoRankChangeEvent evt)
        {
            obj.GetComponent<ColosseoRankHighController>().UpdateData(evt.OldHighestRank, evt.HighestRank, evt.AwardPack);
            MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Trigger(obj, RequestPopBoxOpenArgs.Create(1, obj));
            // Clearing the field stops the same rank-up popup from appearing again after the next
            // battle.
            rankChangeEvent = null;
        }

        private void ColosseoRankChangeHandler(EventInfo<ColosseoRankChangeEvent, object> info)
        {
            rankChangeEvent = info.Args;
        }

        private void ColosseoNewRecordHandler(EventInfo<EventArgs, object> info)
        {
            // Asks for the dynamic log. Its reply goes through ColosseoSOHandler.GetRecordHandler,
            // which refills ColosseoRecordOwner and fires OnColosseoRecordChange.
            God.GetService<bralania.god.server.ColosseoService>().GetColosseoDynamicLog(null);
        }

        private ColosseoRecordOwner GetColosseoRecordOwner()
        {
            return God.GetDomain<ColosseoRecordOwner>();
        }
    }
}
