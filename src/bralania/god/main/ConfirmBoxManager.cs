/*
 * Opens confirm and purchase boxes by type through one shared instance. OpenConfirmBox picks a
 * prefab and either loads it from the BOX_UI bundle or reuses the object it already holds. A
 * callback then fills the box's controller and raises an open request, which goes to the confirm
 * box event, or to the pop box event with ID 1 for the coin box. Resource purchases first ask
 * ResourcesService for the cost and continue only on a successful reply. The unlock skill type
 * opens a view instead and fills it once the view reports being opened.
 */
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.server;
using System.Collections.Generic;
using UnityEngine;
using dto;

namespace bralania.god.main
{
    public class ConfirmBoxManager
    {
        private GameObject defaultBox;
        private GameObject buyResBox;
        private GameObject buyDiamondBox;
        private GameObject buyCoinBox;

        private ConfirmBoxManager() { }

        /// <summary>
        /// Created once when the class is initialised; the private constructor leaves GetInstance
        /// as the only way to reach it.
        /// </summary>
        static private ConfirmBoxManager INS = new ConfirmBoxManager();

        public static ConfirmBoxManager GetInstance() { return INS; }

        private ResourcesType ResourceType { get; set; }
        /// <summary>
        /// ResourceType and Param keep the last request's values until the asynchronous cost reply
        /// arrives. A second purchase request made before that reply overwrites the first request's
        /// values.
        /// </summary>
        private object[] Param {get ; set; }
        public void OpenConfirmBox(ConfirmBoxType type, params object[] param)
        {
            Param = param;
            if (type == ConfirmBoxType.BUY_RES_BOX)  {
                // param[0] is unboxed as int before the cast, and the enum's name is what is sent
                // to the service.
                ResourceType = (ResourcesType)(int)param[0];
                God.GetService<ResourcesService>().GetBuyResourceCost(Enums.GetName(ResourceType), GetBuyResourceCostCallBack);
            }
            else if (type == ConfirmBoxType.BUY_ELITE_REST_BOX)
            {
                // The elite rest and expedition rest types share the BuyResBox prefab with the
                // plain resource purchase; they differ only in which UpdateData overload their
                // callback calls.
                if (buyResBox == null)
                {
                    God.AS.Load<GameObject, object[]>(MainAssetBundleName.BOX_UI, "BuyResBox", LoadBuyEliteRestBoxCallback, param);
                }
                else
                {
                    LoadBuyEliteRestBoxCallback(buyResBox,param);
                }
            }
            else if (type == ConfirmBoxType.EXPEDITION_REST_BOX)
            {
                if (buyResBox == null)
                {
                    God.AS.Load<GameObject, object[]>(MainAssetBundleName.BOX_UI, "BuyResBox", LoadExpediitonRestBoxCallback, param);
                }
                else
                {
                    LoadExpediitonRestBoxCallback(buyResBox, param);
                }
            }
            else if (type == ConfirmBoxType.DEFAULT_BOX)
            {
                if (defaultBox == null)
                {
                    God.AS.Load<GameObject, object[]>(MainAssetBundleName.BOX_UI, "DefaultBox", LoadDefaultBoxCallback, param);
                }
                else
                {
                    LoadDefaultBoxCallback(defaultBox, param);
                }
            }
            else if (type == ConfirmBoxType.UNLOCK_SKILL_BOX)
            {
                // The handler is added before the view is opened so it sees the opened event. The
                // skill in param[0] is passed to the view and cast back to SimpleSkill in the
                // handler.
                God.Events.View.onOpened.Add(ViewOpenedHandler);
                God.ViewManager.OpenView(ViewKeys.UNLOCK_SKILL_TIPS_VIEW, param[0]);
            }
            else if (type == ConfirmBoxType.BUY_DIAMOND_BOX) {
                // This type uses none of its parameters.
                if (buyDiamondBox == null)
                {
                    God.AS.Load<GameObject>(MainAssetBundleName.BOX_UI, "BuyDiamondBox", LoadBuyDiamondBoxCallback);
                }
                else
                {
                    LoadBuyDiamondBoxCallback(buyDiamondBox);
                }
            }
        }

        private void GetBuyResourceCostCallBack(GodResponse response)
        {
            // A failed reply, or a resource the owner does not have, ends here without showing a
            // box.
            if (response.Succeed)
            {
                ActionResultDTO dto = response.GetDTO<ActionResultDTO>();
                ResourceOwner resOwner = DomainUtil.ResourceOwner;
                if (resOwner.HasResource(ResourceType))
                {
                    resOwner.GetResourceByType(ResourceType).BuyCost = ActionResult.Create(dto);
                    // Coins use their own box, which is sent to the pop box container. Every other
                    // resource uses BuyResBox with the stored Param.
                    if (ResourceType == ResourcesType.COIN)
                    {
                        if (buyCoinBox == null)
                        {
                            God.AS.Load<GameObject>(MainAssetBundleName.BOX_UI, "BuyCoinBox", LoadBuyCoinBoxCallback);
                        }
                        else
                        {
                            LoadBuyCoinBoxCallback(buyCoinBox);
                        }
                    }
                    else 
                    {
                        if (buyResBox == null)
                        {
                            God.AS.Load<GameObject, object[]>(MainAssetBundleName.BOX_UI, "BuyResBox", LoadBuyResBoxCallback, Param);
                        }
                        else
                        {
                            LoadBuyResBoxCallback(buyResBox, Param);
                        }
                    }   
                }
            }
        }

        private void LoadBuyCoinBoxCallback(GameObject obj)
        {
            // The coin box is raised as a pop box with ID 1 rather than through the confirm box
            // event.
            MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Trigger(obj, RequestPopBoxOpenArgs.Create(1,obj));
        }
        private void LoadBuyDiamondBoxCallback(GameObject obj)
        {
            buyDiamondBox = obj;
            MainEventsEx.GetMainEvents(God.Context).onRequestConfirmBoxOpen.Trigger(obj, RequestConfirmBoxArgs.Create(obj));
        }
        private void ViewOpenedHandler(EventInfo<ViewEventArgs, View> info)
        {
            View view = info.Sender;
            GameObject viewObj = info.Sender.ViewRoot;
            if (view.Key == ViewKeys.UNLOCK_SKILL_TIPS_VIEW)
            {
               SkillUnlockTipsBoxController boxController = viewObj.GetComponent<SkillUnlockTipsBoxController>();
               boxController.UpdateData((bralania.god.skill.SimpleSkill)info.Args.Param);
            }
            // The handler removes itself after the first opened event it receives, whichever view
            // sent it, so it runs at most once per request.
            God.Events.View.onOpened.Remove(ViewOpenedHandler);
        }

        private void LoadDefaultBoxCallback(GameObject obj, object[] param)
        {
            defaultBox = obj;
            DefaultBoxController controller = obj.GetComponent<DefaultBoxController>();
            // param holds the message and the confirm action, then optionally the button text
            // (with a default when it is absent) and a second action. With any other count the
            // controller is not updated before the box is shown.
            if (param.Length == 2)
            {
                controller.UpdateData(param[0].ToString(), (System.Action)param[1], "确 定", null);
            }
            else if (param.Length == 3)
            {
                controller.UpdateData(param[0].ToString(), (System.Action)param[1], param[2].ToString(), null);
            }
            else if (param.Length == 4) {
                controller.UpdateData(param[0].ToString(), (System.Action)param[1], param[2].ToString(), (System.Action)param[3]);
            }
            MainEventsEx.GetMainEvents(God.Context).onRequestConfirmBoxOpen.Trigger(obj, RequestConfirmBoxArgs.Create(obj));
        }

        private void LoadBuyResBoxCallback(GameObject obj, object[] param)
        {
            buyResBox = obj;
            BuyResBoxController controller = obj.GetComponent<BuyResBoxController>();
            // param[0] is the same ResourcesType value, unboxed from the original request.
            bralania.god.basal.Resource res = DomainUtil.ResourceOwner.GetResourceByType((ResourcesType)(int)param[0]);
            controller.UpdateData(res);
            MainEventsEx.GetMainEvents(God.Context).onRequestConfirmBoxOpen.Trigger(obj, RequestConfirmBoxArgs.Create(obj));
        }

        private void LoadBuyEliteRestBoxCallback(GameObject obj, object[] param)
        {
            buyResBox = obj;
            BuyResBoxController controller = obj.GetComponent<BuyResBoxController>();
            // The elite rest box reads two ints from param, while the expedition box reads a
            // single string.
            controller.UpdateData((int)param[0], (int)param[1]);
            MainEventsEx.GetMainEvents(God.Context).onRequestConfirmBoxOpen.Trigger(obj, RequestConfirmBoxArgs.Create(obj));
        }

        private void LoadExpediitonRestBoxCallback(GameObject obj, object[] param)
        {
            buyResBox = obj;
            BuyResBoxController controller = obj.GetComponent<BuyResBoxController>();
            controller.UpdateData((string)param[0]);
            MainEventsEx.GetMainEvents(God.Context).onRequestConfirmBoxOpen.Trigger(obj, RequestConfirmBoxArgs.Create(obj));
        }
    }
}
