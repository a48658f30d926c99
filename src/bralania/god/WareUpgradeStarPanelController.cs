/*
 * Hosts the ware group on the star-upgrade panel and opens the upgrade view for the ware that was
 * clicked. Setting Fighter only flags a change; Update forwards it to WareGroupController on a
 * later frame, after Start has cached that controller, with enchanting turned off. Owner-change
 * events skip the flag and push the owner's selected fighter straight away. A ware click wraps the
 * clicked FighterWare in a WareBatchSelectInfo and opens WARE_UPGRADE_STAR_VIEW with it.
 */
using bralania.core;
using bralania.god.fighter;
using bralania.god.ware;
using System;
using UnityEngine;

namespace bralania.god
{
    class WareUpgradeStarPanelController : MonoBehaviour
    {
        public GameObject wareGroupContainer;

        private Fighter fighter;
        private bool isChanged = false;
        private WareGroupController wareGroupController;

        void Start()
        {
            this.wareGroupController = wareGroupContainer.GetComponent<WareGroupController>();
        }

        /// <summary>
        /// Enchanting is turned off before the fighter is assigned, so the group builds in upgrade
        /// mode.
        /// </summary>
        void Update()
        {
            if (isChanged)
            {
                isChanged = false;
                this.wareGroupController.IsEnchanting = false;
                this.wareGroupController.Fighter = fighter;
            }
        }

        private void OnEnable()
        {
            WareEventsEX.GetWareEvents(God.Context).onClickWareEquip.Add(OnClickWareEquipHandler);
            FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Add(OnFighterOwnerChangedHandler);
        }

        private void OnDisable()
        {
            WareEventsEX.GetWareEvents(God.Context).onClickWareEquip.Remove(OnClickWareEquipHandler);
            FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Remove(OnFighterOwnerChangedHandler);
        }

        /// <summary>
        /// Uses the owner's selected fighter rather than the stored field, which this handler
        /// leaves unchanged.
        /// </summary>
        private void OnFighterOwnerChangedHandler(EventInfo<EventArgs, object> info)
        {
            this.wareGroupController.IsEnchanting = false;
            this.wareGroupController.Fighter = this.GetFighterOwner().SelectedFighter;
        }

        /// <summary>
        /// Each click builds a new info object with enchanting off as the argument for the view.
        /// </summary>
        private void OnClickWareEquipHandler(EventInfo<ClickWareEquipEventArgs, object> info)
        {
            WareBatchSelectInfo wareBatchSelectInfo = new WareBatchSelectInfo();
            wareBatchSelectInfo.FighterWare = info.Args.FighterWare;
            wareBatchSelectInfo.IsEnchanting = false;
            God.ViewManager.OpenView(ViewKeys.WARE_UPGRADE_STAR_VIEW, wareBatchSelectInfo);
        }

        public Fighter Fighter
        {
            get
            {
                return this.fighter;
            }
            set
            {
                this.fighter = value;
                this.isChanged = true;
            }
        }

        private FighterOwner GetFighterOwner()
        {
            return God.GetDomain<FighterOwner>();
        }
    }
}
