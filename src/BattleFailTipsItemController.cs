/*
 * Shows one failure tip. When clicked, or picked by a guide step, it closes the local battle and
 * sends the player to the matching system or tab, or shows the level that unlocks it. The guide
 * listener is added on enable and removed on disable, so only active items react.
 */
using System;
using System.Collections;
using bralania.core;
using bralania.god;
using bralania.god.basal;
using bralania.god.battle;
using bralania.god.battlestage;
using bralania.god.common;
using bralania.god.main;
using UnityEngine;

public class BattleFailTipsItemController : MonoBehaviour {

	public GameObject nameLabel;
	public GameObject icon;
	public GameObject descLabel;

	BattleFailTipsModel Model { get; set; }


	void Start () {
		UIEventListener.Get(gameObject).onClick = OnClickHandler;
	}

	void OnEnable() {
		MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Add(GuideOperateHandler);
	}

	void OnDisable() {
		MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Remove(GuideOperateHandler);
	}

	public void UpdateByData(BattleFailTipsModel tips) {
		Model = tips;
		nameLabel.SetLabelText(tips.Name, UILabel.Effect.Shadow);
		icon.GetComponent<UISprite>().spriteName = "tips_" + tips.ID;
		descLabel.SetLabelText(tips.Desc, UILabel.Effect.Shadow);
	}
	
	void OnClickHandler(GameObject obj) {

		//必须在战斗结束后的UI界面关闭之前执行此逻辑
		God.GetService<LocalBattleService>().Close();

		// The tip is read from the clicked object's own controller, so the object passed in must
		// carry this component.
		BattleFailTipsModel tipsModel = obj.GetComponent<BattleFailTipsItemController>().Model;
		string key = tipsModel.ViewKey;

		//打开功能系统
		if(tipsModel.IsOpenFuncSys()) {
			God.ViewManager.OpenView(key);
			//如果存在页签，则打开
			if(tipsModel.IsOpenTab()) {
				// SelectTab waits one frame after OpenView before choosing the tab. When the tab
				// is not open, its own unlock level is shown instead.
				God.RunFiber(SelectTab(tipsModel), 0);
			} else {
				ShowTip(tipsModel.TabOpenLevel);
			}
		//功能系统未开放
		} else {
			ShowTip(tipsModel.GetOpenLevel());
		}
	}

	void ShowTip(int level) {
		// For example, level 30 gives "30级开放".
		string content = string.Format("{0}级开放", level);
		MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create(content));
	}

	IEnumerator SelectTab(BattleFailTipsModel model) {
		yield return null;
		GodTabManager.Get().SelectTab(model.GetTabType(), model.TabIndex);
	}

	void GuideOperateHandler(EventInfo<GuideOperateArgs, object> info) {
		if(info.Args.Type == GodOperationType.UPGRADE_POWER) {
			// The first guide parameter is converted to an int and compared with this tip's ID;
			// the matching item runs its own click handler.
			int finalSelectTabIndex = Convert.ToInt32(info.Args.Param[0]);
			if(Model.ID == finalSelectTabIndex) {
				OnClickHandler(gameObject);
			}
		}
	}
}
