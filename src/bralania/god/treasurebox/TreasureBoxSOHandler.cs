/*
 * Handles successful server responses for the two treasure box operations. Opening a box updates
 * that box in TreasureBoxOwner, replaces Awards with the response's list, opens the award view and
 * raises the owner-changed event. Fetching box info updates each listed box and raises the same
 * event.
 */
using System;
using bralania.core;
using bralania.god.server;
using bralania.god.basal;
using dto;
using bralania.god.common;
using UnityEngine;

namespace bralania.god.treasurebox
{
    internal class TreasureBoxSOHandler: SOHandler
    {
        /// <summary>
        /// UIContainer
        /// </summary>
        private GameObject UIContainer;

        protected override void OnInit()
        {
            // Both listeners are registered for SUCCEED, and each handler also checks Succeed
            // itself.
            AddListen(TreasureBoxService.OPERATION_ID_GetTreasureBoxInfo, GetTreasureBoxInfoHandler, SOListenType.SUCCEED);
            AddListen(TreasureBoxService.OPERATION_ID_OpenBox, OpenBoxHandler, SOListenType.SUCCEED);
        }

        // 开遗产宝箱处理器
        private void OpenBoxHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                TreasureBoxOwner owner = DomainUtil.TreasureBoxOwner;

                BoxAwardDTO data = response.GetDTO<BoxAwardDTO>();
                owner.ChangeBox(data.boxInfo);
                // Awards is cleared before it is filled, so the award view only shows this draw.
                // The view opens after the list is filled because its animations read
                // owner.Awards.
                owner.Awards.Clear();

				foreach(AwardDTO award in data.awardList)
                    owner.Awards.Add(new Award(award));

                God.ViewManager.OpenView(ViewKeys.TREASURE_AWARD_VIEW);

                TreasureBoxEventsEX.GetTreasureBoxEvents(God.Context).onTreasureBoxOwnerChanged.Trigger(this, new EventArgs());
            }
        }

        // 获取宝箱信息处理器
        private void GetTreasureBoxInfoHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                TreasureBoxOwner owner = DomainUtil.TreasureBoxOwner;

                TreasureBoxListDTO data = response.GetDTO<TreasureBoxListDTO>();

                foreach (TreasureBoxDTO boxDTO in data.boxList)
                {
                    owner.ChangeBox(boxDTO);
                }

                TreasureBoxEventsEX.GetTreasureBoxEvents(God.Context).onTreasureBoxOwnerChanged.Trigger(this, new EventArgs());
            }
        }
    }
}
