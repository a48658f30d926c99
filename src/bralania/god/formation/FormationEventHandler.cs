/*
 * Handles view events for the formation screen once the handler is added. When the formation
 * view's root loads, it is parented under the default UI container with its local position and
 * scale reset. When the formation view closes, the "FormationUI" avatars are disposed through
 * FighterAvatarManager.
 */
using UnityEngine;
using bralania.core;
using bralania.god;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.fighter;

namespace bralania.god.formation
{
    public class FormationEventHandler : GodEventHandler
    {
        public FormationEventHandler()
        {

        }

        protected override void AfterAdded()
        {
            base.AfterAdded();
            God.Events.View.onViewRootLoaded.Add(this.FormationViewRootLoadedHandler);
            God.Events.View.onClosed.Add(this.FormationViewCloseHandler);
        }

        private void FormationViewCloseHandler(EventInfo<ViewEventArgs, View> info)
        {
            // Every view's close event arrives here, so only the formation view is acted on.
            if(info.Sender.Key == ViewKeys.FORMATION_VIEW)
            {
                FighterAvatarManager.GetIns().DisposeAvatar("FormationUI");
            }
        }

        private void FormationViewRootLoadedHandler(EventInfo<ViewEventArgs, View> info)
        {
            View view = info.Sender;
            if (view.Key == ViewKeys.FORMATION_VIEW)
            {
                GameObject def = GodUnityUtil.GetDefaultUIContainer();
                GameObject vr = view.ViewRoot;
                GodUnityUtil.AddChild(def, vr);

                Transform t = vr.transform;
                // Reset after AddChild so the root sits at the container's origin with unit scale,
                // whatever its prefab transform was.
                t.localPosition = Vector3.zero;
                t.localScale = Vector3.one;
            }
        }
    }
}
