/*
 * Switches between the wear-ware panel and the get-way panel using their position tweens. Start
 * registers the open and close handlers, caches both controllers and plays the wear panel's tween
 * in reverse. An open event fills the get-way panel, slides both panels forward and shows it. A
 * close event rewinds and hides the get-way panel, then reverses the wear panel. The handlers stay
 * registered until OnDestroy, so they work while the object is inactive.
 */
using bralania.core;
using bralania.god.ware;
using System;
using UnityEngine;

namespace bralania.god
{
    class WearWareBoxPanelController : MonoBehaviour
    {
        public GameObject wearWarePanel;
        public GameObject wareGetWayPanel;

        private TweenPosition wearWarePanelTP;
        private TweenPosition wareGetWayPanelTP;

        private FighterWare fighterWare;

        private WareGetWayPanelController wareGetWayPanelController;
        private WearWarePanelController wearWarePanelController;
        // Use this for initialization
        void Start()
        {
            this.AddHandler();
            this.wearWarePanelTP = wearWarePanel.GetComponent<TweenPosition>();
            this.wearWarePanelTP.PlayReverse();
            this.wareGetWayPanelTP = wareGetWayPanel.GetComponent<TweenPosition>();
            this.wareGetWayPanelController = wareGetWayPanel.GetComponent<WareGetWayPanelController>();
            this.wearWarePanelController = wearWarePanel.GetComponent<WearWarePanelController>();
        }

        private void AddHandler()
        {
            WareEventsEX.GetWareEvents(God.Context).onOpendGetWay.Add(OnOpendGetWayHandler);
            WareEventsEX.GetWareEvents(God.Context).onClosedGetWay.Add(OnClosedGetWayHandler);
        }

        private void OnOpendGetWayHandler(EventInfo<GetWareInfoEventArgs, object> info)
        {
            // The ware info is set before the panel is shown, so it appears with its data.
            this.wareGetWayPanelController.WareInfo = info.Args.WareInfo;
            this.wearWarePanelTP.PlayForward();
            this.wareGetWayPanelTP.PlayForward();
            this.wareGetWayPanel.SetActive(true);
        }

        private void OnClosedGetWayHandler(EventInfo<EventArgs, object> info)
        {
            // Rewinding to the start makes the next open play the full slide again.
            this.wareGetWayPanelTP.ResetToBeginning();
            this.wareGetWayPanel.SetActive(false);
            this.wearWarePanelTP.PlayReverse();
        }

        private void OnDestroy()
        {
            WareEventsEX.GetWareEvents(God.Context).onOpendGetWay.Remove(OnOpendGetWayHandler);
            WareEventsEX.GetWareEvents(God.Context).onClosedGetWay.Remove(OnClosedGetWayHandler);
        }

        /// <summary>
        /// The setter forwards to both child controllers straight away, so it needs the references
        /// Start caches; it also reads the final ware info from the given ware.
        /// </summary>
        public FighterWare FighterWare
        {
            get
            {
                return this.fighterWare;
            }
            set
            {
                this.fighterWare = value;
                this.wearWarePanelController.FighterWare = this.fighterWare;
                this.wareGetWayPanelController.WareInfo = this.fighterWare.GetFinalWareInfo();
            }
        }
    }
}
