/*
 * Shows the player's amount of one resource type, chosen per instance by resType, next to a buy
 * button. While enabled it listens for resource changes and redraws the amount. The button opens
 * the coin purchase box, the VIP charge view or a buy confirm box, depending on resType. Energy
 * shows as current/max, and any other type shows only the current amount.
 */
using UnityEngine;
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;

namespace bralania.god.common
{
    internal class CommonBuyResourceController : MonoBehaviour
    {
        public GameObject label;
        public GameObject buyBtn;
        public ResourcesType resType;

        void Start()
        {
            
        }

        void OnEnable()
        {
            // Handlers are attached in OnEnable, and the change listener is removed in OnDisable,
            // so a disabled instance stops redrawing. The amount is refreshed on each enable to
            // pick up changes made while it was disabled.
            UIEventListener.Get(buyBtn).onClick = OnClickBuyHandler;
            MainEventsEx.GetMainEvents(God.Context).onResourceChanged.Add(OnResourceChangedHandler);
            SetResNum();
        }

        void OnDisable()
        {
            MainEventsEx.GetMainEvents(God.Context).onResourceChanged.Remove(OnResourceChangedHandler);
            
        }
        
        private void OnResourceChangedHandler(EventInfo<ResourceChangedArgs, object> info)
        {
            // A coin, diamond or energy change redraws this label even when it is not the type in
            // resType.
            if (info.Args.GetResourcesType().Equals(ResourcesType.COIN))
            {
                SetResNum();
            }
            else if (info.Args.GetResourcesType().Equals(ResourcesType.DIAMOND))
            {
                SetResNum();
            }
            else if (info.Args.GetResourcesType().Equals(ResourcesType.ENERGY))
            {
                SetResNum();
            }
        }

        private void OnClickBuyHandler(GameObject obj)
        {
            God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
            if (resType.Equals(ResourcesType.COIN))
            {
                GodOperation.OpenBuyCoinBox();
            }
            else if (resType.Equals(ResourcesType.DIAMOND))
            {
                // Diamonds are not bought in a box here; the VIP view is opened on its charge page
                // instead.
                DomainUtil.VIPOwner.OpenVIPView(player.VIPViewType.CHARGE);
            }
            else if (resType.Equals(ResourcesType.ENERGY))
            {
                // Energy goes through the generic confirm box, which receives resType as its
                // argument.
                ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.BUY_RES_BOX, resType);
            }
        }

        private void SetResNum()
        {

            // Yellow is the default for any type not matched below.
            GodColor color = GodColor.YELLOW;
            if (resType.Equals(ResourcesType.DIAMOND))
            {
                color = GodColor.BLUE;
            }
            else if (resType.Equals(ResourcesType.COIN))
            {
                color = GodColor.YELLOW;
            }
            else if (resType.Equals(ResourcesType.ENERGY))
            {
                color = GodColor.GREEN;
            }

            if (resType.Equals(ResourcesType.ENERGY))
            {
                // Example: 40 of 120 energy shows as 40/120.
                GodUnityUtil.SetLabelText(label, GetResourceNum() + "/" + GetResourceMaxNum(),
                    GodColors.GetColor(color), UILabel.Effect.Shadow, GodColor.BLACK, 1.5f, 1.5f);
            }
            else
            {
                GodUnityUtil.SetLabelText(label, GetResourceNum().ToString(),
                    GodColors.GetColor(color), UILabel.Effect.Shadow, GodColor.BLACK, 1.5f, 1.5f);
            }
        }

        
        private int GetResourceNum()
        {
            return DomainUtil.ResourceOwner.GetResourceNum(resType);
        }

        private int GetResourceMaxNum()
        {
            // The maximum comes from the resource record for resType, not from the amount query
            // above.
            return DomainUtil.ResourceOwner.GetResourceByType(resType).MaxNumber;
        }
    }
}
