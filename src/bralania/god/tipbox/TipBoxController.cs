/*
 * Shows a short text tip on request and hides it after a delay, or at once when the background is
 * clicked. Each request sets the text, sizes the background to the label width plus 15 and
 * restarts the fade tween, so a new tip replaces any tip still showing.
 */
using UnityEngine;
using bralania.god.basal;
using bralania.core;
using bralania.god.common;
using Holoville.HOTween;
using System;

namespace bralania.god.tipbox
{
    class TipBoxController : MonoBehaviour
    {
        public GameObject container;
        public GameObject tipLabel;
        public GameObject bg;
        private Tweener tw;
        

        void Start()
        {
            container.SetActive(false);
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Add(OnRequestTipBoxOpenHandler);
            UIEventListener.Get(bg).onClick = OnClickHandler;
        }

        void OnClickHandler(GameObject obj) {
            DisappearCallback();
        }

        private void OnRequestTipBoxOpenHandler(EventInfo<TipBoxArgs, object> info)
        {
            container.SetActive(true);
            String txt = info.Args.Tip;
            GodUnityUtil.SetLabelText(tipLabel, txt,GodColor.WHITE, UILabel.Effect.Shadow);
            bg.SetActive(true);
            bg.GetComponent<UIWidget>().width = tipLabel.GetComponent<UIWidget>().width + 15;
            this.ShowTip(info.Args.Time);
        }

        private void ShowTip(float time)
        {
            if (tw != null)
            {
                // A running fade is killed first, so its completion callback cannot hide the new
                // tip.
                tw.Kill();
                tw = null;
            }
            UIWidget widget = container.GetComponent<UIWidget>();
            widget.alpha = 1;

            TweenParms parms = new TweenParms();
            // The tip stays fully visible for the given time and then fades over 0.5 seconds, so a
            // request with 1.5 is gone after 2 seconds.
            parms.Delay(time);
            parms.OnComplete(DisappearCallback);
            parms.Prop("alpha", 0f);
            this.tw = HOTween.To(widget, 0.5f, parms);
        }

        private void DisappearCallback() {
            // A background click can reach this before the fade ends, so the tween is killed and
            // alpha restored before hiding.
            if (tw != null)
            {
                tw.Kill();
                tw = null;
            }
            container.GetComponent<UIWidget>().alpha = 1;
            container.SetActive(false);
            bg.SetActive(false);
        }



    }
}
