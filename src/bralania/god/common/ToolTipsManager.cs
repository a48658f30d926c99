/*
 * Opens tip popups for fighters and goods. Each public method starts a load of a prefab from the
 * Common bundle through God.AS, handing over a callback and a parameter. The matching callback
 * fills the loaded object's tip controller with that parameter and then raises the pop box open
 * event for it.
 */
using UnityEngine;

namespace bralania.god.common
{
	public class ToolTipsManager
	{
		public ToolTipsManager () {}

		/// <summary>
		/// Shared instance returned by GetInstance. The public constructor still lets other code
		/// create separate instances.
		/// </summary>
		private static ToolTipsManager INS = new ToolTipsManager();

		public static ToolTipsManager GetInstance()
		{
			return INS;
		}

        /// <summary>
        /// 让界面弹出tips
        /// </summary>
        /// <param name="model"></param>
        public void ShowFighterTips(bralania.god.fighter.FighterModel model)
        {
            // The FighterModel type argument selects the FighterModel overload of
            // LoadFighterTipCallback.
            God.AS.Load<GameObject, bralania.god.fighter.FighterModel>(CommonAssetBundleName.Common, "CommomFighterTipContainer", LoadFighterTipCallback, model);
        }

        /// <summary>
        /// 让界面弹出tips
        /// </summary>
        /// <param name="info"></param>
        public void ShowFighterTips(bralania.god.fighter.FighterInfo info)
        {
            God.AS.Load<GameObject, bralania.god.fighter.FighterInfo>(CommonAssetBundleName.Common, "CommomFighterTipContainer", LoadFighterTipCallback, info);
        }

        private void LoadFighterTipCallback(GameObject obj, bralania.god.fighter.FighterModel param)
        {
            obj.GetComponent<CommonFighterTipController>().SetData(param);
            MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Trigger(God.AS, RequestPopBoxOpenArgs.Create(10, obj));
        }

        private void LoadFighterTipCallback(GameObject obj, bralania.god.fighter.FighterInfo info)
        {
            obj.GetComponent<CommonFighterTipController>().SetData(info);
            MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Trigger(God.AS, RequestPopBoxOpenArgs.Create(10, obj));
        }

        //显示物品tips
        public void ShowTips(int itemID,string desc = "")
        {
            // Load passes one parameter to the callback, so the item id and description are packed
            // into one Attr.
            Attr attr = new Attr();
            attr.Set("itemID",itemID);
            attr.Set("desc",desc);
            var AS = God.AS;
            AS.Load<GameObject, Attr>(CommonAssetBundleName.Common, "CommonGoodsTipContainer", LoadCallback, attr);
        }
        private void LoadCallback(GameObject obj, Attr param)
        {            
            int itemID = 0;
            // Falls back to 0 for the id and an empty string for the description when the Attr
            // lacks those keys.
            itemID = param.Get<int>("itemID",itemID);
            string desc = string.Empty;
            desc = param.Get<string>("desc", desc);
            obj.GetComponent<CommonGoodsTipController>().SetData(itemID, desc);
            MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Trigger(God.AS, RequestPopBoxOpenArgs.Create(10, obj));
        }
    }
}
