/*
 * Drives the totem screen: it shows coin and diamond counts, a grid with one item per called totem
 * and per uncalled totem model, and four detail containers (promote, skill, ability, upgrade) for
 * the selected totem, switched by tab toggles. Grid items and containers load asynchronously, so
 * each callback stores its object when it arrives, and code that touches a container first checks
 * that it has loaded. Event handlers only set dirty flags, and Update then rebuilds the labels and
 * the grid from the current owner data. Fighter and resource subscriptions last only from OnEnable
 * to OnDisable, so enabling forces a full refresh.
 */
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.player;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TotemUIController : MonoBehaviour
{
	public GameObject diamondNumLabel;
	public GameObject coinNumLabel;
	public GameObject scrollView;
	public GameObject fighterGrid;
	public GameObject container;
	public GameObject promoteBtn;
	public GameObject skillBtn;
	public GameObject expBtn;
	public GameObject abilityBtn;
	public GameObject mask;
	/// <summary>
	/// Set to depth 30000 once the ability or upgrade container has loaded, after which the totem
	/// view recomputes its panel depths.
	/// </summary>
	public UIPanel boxPanel;
	
	private GameObject totemPromoteContainer;
	private GameObject skillContainer;
	private GameObject abilityContainer;
	private GameObject upgradeContainer;
	/// <summary>
	/// Items for called totems, at the same index as the owner's totem list; only LoadItemCallback
	/// adds to it.
	/// </summary>
	private List<GameObject> fighterItemList;
	/// <summary>
	/// Items for uncalled totem models; surplus ones are deactivated rather than removed, and are
	/// reactivated when the model list grows again.
	/// </summary>
	private List<GameObject> uncallFighterItemList;
	/// <summary>
	/// Dirty flags set by event handlers and cleared by Update, so several events between two
	/// frames cause one refresh.
	/// </summary>
	private bool changed;
	private bool resChanged;
	/// <summary>
	/// Starts true so the first enable picks a default selection; ViewSleepHandler clears it, and
	/// OnEnable sets it again outside battle.
	/// </summary>
	private bool selectedFighterChanged = true;
	/// <summary>
	/// Loads issued but not yet returned; Update adds these to the list count when deciding whether
	/// an index still needs a load.
	/// </summary>
	private int pendingFighterLoads;
	private int pendingUncallLoads;
	
	/// <summary>
	/// Runs once: the four container loads may finish in any order, and each callback parents its
	/// container under container. The sleep subscription is not removed in OnDisable, so it stays
	/// in place while the object is disabled.
	/// </summary>
	void Start ()
	{
		fighterItemList = new List<GameObject> ();
		uncallFighterItemList = new List<GameObject> ();
		// 加载图腾升级容器
		God.AS.Load<GameObject> (FighterAssetBundleName.BASIC, "TotemPromoteContainer", LoadPromoteContainerCallback);
		// 加载技能容器
		God.AS.Load<GameObject> (FighterAssetBundleName.BASIC, "SkillContainer", LoadSkillContainerCallback);
		// 加载能力容器
		God.AS.Load<GameObject> (FighterAssetBundleName.BASIC, "AbilityContainer", LoadAbilityContainerCallback);
		// 加载经验容器
		God.AS.Load<GameObject>(FighterAssetBundleName.BASIC, "UpgradeContainer", LoadExpContainerCallback);
		// 界面关闭事件
		God.Events.View.onSleep.Add (ViewSleepHandler);
	}
	
	void OnEnable ()
	{
		FighterEventsEX.GetFighterEvents (God.Context).onFighterOwnerChanged.Add (FighterOwnerChangedHandler);
		MainEventsEx.GetMainEvents (God.Context).onResourceChanged.Add (ResourceChangedHandler);
		// When set, the selection resets to the first called totem, or to null when there is none;
		// when a view sleep has cleared it, the previous selection is kept for this enable.
		if (selectedFighterChanged) {
			FighterOwner fighterOwner = DomainUtil.FighterOwner;
			List<Fighter> totemList = fighterOwner.GetFighterList (FighterType.TOTEM);	// 图腾列表
			// 如果图腾列表中没有已召唤的图腾，则保证图腾选中项为null
			// 如果图腾列表中有已召唤的图腾，则保证图腾选中项不为null
			if (totemList.Count > 0) {
				fighterOwner.SelectedFighter = totemList [0];
			} else {
				fighterOwner.SelectedFighter = null;
			}
		}
		scrollView.GetComponent<UIScrollView> ().ResetPosition ();
		// The tab is picked a frame later by SelectTab, not here.
		God.RunFiber (SelectTab);
		// Events were not received while disabled, so both refreshes are forced.
		changed = true;
		resChanged = true;
		// Checked after the selection reset above, so it affects only the next enable; in battle
		// the flag keeps whatever value it had.
		if (!God.IsInBattle) {
			selectedFighterChanged = true;
		}
	}
	
	void OnDisable ()
	{
		FighterEventsEX.GetFighterEvents (God.Context).onFighterOwnerChanged.Remove (FighterOwnerChangedHandler);
		MainEventsEx.GetMainEvents (God.Context).onResourceChanged.Remove (ResourceChangedHandler);
	}
	
	void Update ()
	{
		if (resChanged) {
			ResourceOwner resourceOwner = DomainUtil.ResourceOwner;
			GodUnityUtil.SetLabelText (diamondNumLabel, resourceOwner.GetResourceByType (ResourcesType.DIAMOND).Number.ToString (), UILabel.Effect.Shadow);
			GodUnityUtil.SetLabelText (coinNumLabel, resourceOwner.GetResourceByType (ResourcesType.COIN).Number.ToString (), UILabel.Effect.Shadow);
			resChanged = false;
		}
		
		if (changed) {
			changed = false;
			GameObject itemObject;
			Transform itemTrans;
			FighterOwner fighterOwner = DomainUtil.FighterOwner;
			// The mask is shown only while no totem is selected.
			mask.SetActive (fighterOwner.SelectedFighter == null);
			List<Fighter> totemList = fighterOwner.GetFighterList (FighterType.TOTEM);	// 图腾列表
			int fighterNum = totemList.Count;
			int oldFighterNum = fighterItemList.Count;
			// Indices below the old item count are refreshed in place, and indices at or beyond
			// items plus pending loads start a load. Example: 2 items, 1 pending, 4 totems →
			// indices 0 and 1 update, index 2 waits for its pending load, and index 3 starts a new
			// load.
			for (int i = 0; i < fighterNum; i++) {
				Fighter fighter = totemList [i];
				// 只更新
				if (i < oldFighterNum) {
					itemObject = fighterItemList [i];
					itemObject.GetComponent<FighterItemController> ().UpdateByData (fighter);
				}
				// 添加
				else if (i >= oldFighterNum + pendingFighterLoads) {
					// The item is added asynchronously; LoadItemCallback appends it to
					// fighterItemList, so the list grows only when each load completes. Loads still
					// pending are counted, so a second refresh before then issues no further load
					// for the same slot.
					pendingFighterLoads++;
					God.AS.Load<GameObject, Fighter> (FighterAssetBundleName.BASIC, "FighterItem", LoadItemCallback, fighter);
				}
			}
			
			List<TotemModel> unCallFighterModelList = fighterOwner.GetUnCallFighterList<TotemModel> (GodItemType.TOTEM);	// 未召唤图腾列表
			fighterNum = unCallFighterModelList.Count;
			oldFighterNum = uncallFighterItemList.Count;
			// Same split as the called list, but existing items are also reactivated and renamed,
			// since their affordability may have changed.
			for (int i = 0; i < fighterNum; i++) {
				FighterModel fighterModel = unCallFighterModelList [i];
				// 只更新
				if (i < oldFighterNum) {
					itemObject = uncallFighterItemList [i];
					itemObject.SetActive (true);
					itemTrans = itemObject.transform;
					// Prefix a marks a model whose first recruit cost is met, and c one whose cost
					// is not. With the three-digit index, for example a007 or c007, names compare
					// alphabetically as a before the called totems' b before c.
					if (fighterModel.GetFirstRecruitGoodsCost().IsSatisfy()) {
						itemTrans.name = "a" + string.Format ("{0:D3}", i);
					} else {
						itemTrans.name = "c" + string.Format ("{0:D3}", i);
					}
					itemObject.GetComponent<UnCallFighterItemController> ().UpdateByData (fighterModel);
				}
				// 添加
				else if (i >= oldFighterNum + pendingUncallLoads) {
					pendingUncallLoads++;
					God.AS.Load<GameObject, FighterModel> (FighterAssetBundleName.BASIC, "UncallFighterItem", LoadUncallItemCallback, fighterModel);
				}
			}
			
			// Surplus uncalled items are hidden, not destroyed; for example, 5 items and 3 models
			// hide indices 3 and 4.
			if (oldFighterNum > fighterNum) {
				for (int i = fighterNum; i < oldFighterNum; i++) {
					itemObject = uncallFighterItemList [i];
					itemObject.SetActive (false);
				}
			}
			// Items that arrive later are added to the grid by the load callbacks.
			fighterGrid.GetComponent<UIGrid> ().Reposition ();

			// 刷新图腾容器
			if (totemPromoteContainer != null) {
				totemPromoteContainer.GetComponent<TotemPromoteContainerController> ().UpdateByData (fighterOwner.SelectedFighter);
            }
            if (skillContainer != null)
            {
                skillContainer.GetComponent<SkillContainerController>().UpdateByData(fighterOwner.SelectedFighter);
            }
			// 刷新能力容器
			if (abilityContainer != null) {
				abilityContainer.GetComponent<AbilityContainerController> ().UpdateByData (fighterOwner.SelectedFighter);
			}
			// 刷新升级容器
			if (upgradeContainer != null) {
				upgradeContainer.GetComponent<UpgradeContainerController> ().UpdateByData (fighterOwner.SelectedFighter);
			}
		}
	}
	
	/// <summary>
	/// When promoteBtn's toggle is on, only the promote container is shown and obj's label sits at
	/// x 0 in pale white. When it is off, the label moves to x -5 in white and container visibility
	/// is left alone. obj must carry a UILabel.
	/// </summary>
	public void Change2PromoteTab (GameObject obj)
	{
        UIToggle eBtn = promoteBtn.GetComponent<UIToggle>();
        Vector3 posV3 = obj.transform.localPosition;
        UILabel label = obj.GetComponent<UILabel>();
        if (eBtn.value)
        {
            if (totemPromoteContainer != null)
            {
                totemPromoteContainer.SetActive(true);
            }
            if (skillContainer != null)
            {
                skillContainer.SetActive(false);
            }
            // 能力容器可见性控制
            if (abilityContainer != null) {
				abilityContainer.SetActive (false);
			}
			// 经验容器可见性控制
			if (upgradeContainer != null) {
				upgradeContainer.SetActive (false);
			}
			posV3.x = 0;
			label.color = GodColors.GetColor (GodColor.PALE_WHITE);
		} else {
			posV3.x = -5;
			label.color = Color.white;
		}
		obj.transform.localPosition = posV3;
	}
	
	/// <summary>
	/// Same pattern as Change2PromoteTab, driven by skillBtn's toggle and showing only the skill
	/// container.
	/// </summary>
	public void Change2SkillTab (GameObject obj)
	{
		UIToggle eBtn = skillBtn.GetComponent<UIToggle> ();
		Vector3 posV3 = obj.transform.localPosition;
		UILabel label = obj.GetComponent<UILabel> ();
		if (eBtn.value) {
            if (totemPromoteContainer != null)
            {
                totemPromoteContainer.SetActive(false);
            }
            if (skillContainer != null)
            {
                skillContainer.SetActive(true);
            }
            // 能力容器可见性控制
            if (abilityContainer != null) {
				abilityContainer.SetActive (false);
			}
			// 经验容器可见性控制
			if (upgradeContainer != null) {
				upgradeContainer.SetActive (false);
			}
			posV3.x = 0;
			label.color = GodColors.GetColor (GodColor.PALE_WHITE);
		} else {
			posV3.x = -5;
			label.color = Color.white;
		}
		obj.transform.localPosition = posV3;
	}
	
	/// <summary>
	/// Same pattern, driven by abilityBtn and showing only the ability container.
	/// </summary>
	public void Change2AbilityTab (GameObject obj)
	{
		UIToggle eBtn = abilityBtn.GetComponent<UIToggle> ();
		Vector3 posV3 = obj.transform.localPosition;
		UILabel label = obj.GetComponent<UILabel> ();
		if (eBtn.value) {
            if (totemPromoteContainer != null)
            {
                totemPromoteContainer.SetActive(false);
            }
            if (skillContainer != null)
            {
                skillContainer.SetActive(false);
            }
            // 能力容器可见性控制
            if (abilityContainer != null) {
				abilityContainer.SetActive (true);
			}
			// 经验容器可见性控制
			if (upgradeContainer != null) {
				upgradeContainer.SetActive (false);
			}
			posV3.x = 0;
			label.color = GodColors.GetColor (GodColor.PALE_WHITE);
		} else {
			posV3.x = -5;
			label.color = Color.white;
		}
		obj.transform.localPosition = posV3;
	}
	
	/// <summary>
	/// Same pattern, driven by expBtn and showing only the upgrade container.
	/// </summary>
	public void Change2ExpTab (GameObject obj)
	{
		UIToggle eBtn = expBtn.GetComponent<UIToggle> ();
		Vector3 posV3 = obj.transform.localPosition;
		UILabel label = obj.GetComponent<UILabel> ();
		if (eBtn.value) {
            if (totemPromoteContainer != null)
            {
                totemPromoteContainer.SetActive(false);
            }
            if (skillContainer != null)
            {
                skillContainer.SetActive(false);
            }
            // 能力容器可见性控制
            if (abilityContainer != null) {
				abilityContainer.SetActive (false);
			}
			// 经验容器可见性控制
			if (upgradeContainer != null) {
				upgradeContainer.SetActive (true);
			}
			posV3.x = 0;
			label.color = GodColors.GetColor (GodColor.PALE_WHITE);
		} else {
			posV3.x = -5;
			label.color = Color.white;
		}
		obj.transform.localPosition = posV3;
	}
	
	// 关闭按钮点击回调
	public void CloseBtnClick ()
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_RETURN);
		God.ViewManager.CloseView (ViewKeys.TOTEM_VIEW);
	}

	// 按钮点击声音
	public void BtnClickHandler() {
		God.AudioManager.PlayAudio(GodAudioName.COMMON_TABLE);
	}

	// 金币增加按钮点击回调
	public void CoinAddBtnClickHandler() {
		ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.BUY_RES_BOX, ResourcesType.COIN);
	}

	// 钻石增加按钮点击回调
	public void DiamondAddBtnClickHandler() {
		DomainUtil.VIPOwner.OpenVIPView(VIPViewType.CHARGE);
	}
	
	private void FighterOwnerChangedHandler (bralania.core.EventInfo<EventArgs, object> info)
	{
		// Only marks the grid and containers stale; Update rebuilds them on its next run.
		changed = true;
	}
	
	private void ResourceChangedHandler (bralania.core.EventInfo<ResourceChangedArgs, object> info)
	{
		// Other resource types don't affect the two labels, so they are ignored.
		if (info.Args.GetResourcesType () == ResourcesType.COIN
			|| info.Args.GetResourcesType () == ResourcesType.DIAMOND) {
			resChanged = true;
		}
	}
	
	private void LoadItemCallback (GameObject obj, Fighter fighter)
	{
		// The pending count drops before the add, so the next Update counts this index as an
		// existing item.
		pendingFighterLoads--;
		fighterItemList.Add (obj);
		obj.GetComponent<FighterItemController> ().UpdateByData (fighter);
		Transform objTrans = obj.transform;
		// After the add, Count - 1 is this item's index; for example, the third item is named
		// b002.
		objTrans.name = "b" + string.Format ("{0:D3}", fighterItemList.Count - 1);
		fighterGrid.GetComponent<UIGrid> ().AddChild (objTrans);
		// Scale is forced to one after the item joins the grid.
		objTrans.localScale = Vector3.one;
	}
	
	private void LoadUncallItemCallback (GameObject obj, FighterModel model)
	{
		pendingUncallLoads--;
		uncallFighterItemList.Add (obj);
		Transform objTrans = obj.transform;
		// Same a/c naming as in Update, using the index the item has just taken.
		if (model.GetFirstRecruitGoodsCost().IsSatisfy()) {
			objTrans.name = "a" + string.Format ("{0:D3}", uncallFighterItemList.Count - 1);
		} else {
			objTrans.name = "c" + string.Format ("{0:D3}", uncallFighterItemList.Count - 1);
		}
		fighterGrid.GetComponent<UIGrid> ().AddChild (objTrans);
		objTrans.localScale = Vector3.one;
		obj.GetComponent<UnCallFighterItemController> ().UpdateByData (model);
	}
	
	private void LoadPromoteContainerCallback (GameObject obj)
	{
		totemPromoteContainer = obj;
		GodUnityUtil.AddChildAndReset (totemPromoteContainer, container);
		// The only container left active on load, matching the promote tab as the default.
		totemPromoteContainer.SetActive (true);
		TotemPromoteContainerController controller = totemPromoteContainer.GetComponent<TotemPromoteContainerController> ();
		controller.UpdateByData (DomainUtil.FighterOwner.SelectedFighter);
	}
	
	private void LoadExpContainerCallback (GameObject obj)
	{
		upgradeContainer = obj;
		GodUnityUtil.AddChildAndReset (upgradeContainer, container);
		upgradeContainer.SetActive (false);
		UpgradeContainerController controller = upgradeContainer.GetComponent<UpgradeContainerController> ();
		controller.UpdateByData (DomainUtil.FighterOwner.SelectedFighter);
		// Both this callback and the ability callback set the depth and refresh the view, so
		// whichever loads later applies it last.
		boxPanel.depth = 30000;
		God.ViewManager.GetView (ViewKeys.TOTEM_VIEW).UpdatePanelDepth ();
	}

	private void LoadSkillContainerCallback(GameObject obj)
	{
		skillContainer = obj;
		GodUnityUtil.AddChildAndReset(skillContainer, container);
		skillContainer.SetActive(false);
		SkillContainerController controller = skillContainer.GetComponent<SkillContainerController>();
		controller.UpdateByData(DomainUtil.FighterOwner.SelectedFighter);
	}

	private void LoadAbilityContainerCallback(GameObject obj)
	{
		abilityContainer = obj;
		GodUnityUtil.AddChildAndReset(abilityContainer, container);
		abilityContainer.SetActive(false);
		AbilityContainerController controller = abilityContainer.GetComponent<AbilityContainerController>();
		controller.UpdateByData(DomainUtil.FighterOwner.SelectedFighter);
		boxPanel.depth = 30000;
		God.ViewManager.GetView(ViewKeys.TOTEM_VIEW).UpdatePanelDepth();
	}
	
	private IEnumerator SelectTab ()
	{
		// Waits one frame, then selects the first totem tab.
		yield return null;
		GodTabManager.Get ().SelectTab (GodTabType.TOTEM, 0);
	}
	
	private void ViewSleepHandler (bralania.core.EventInfo<ViewSleepArgs, View> info)
	{
		// Sleep events arrive for every view; only the totem view's event clears the flag.
		if (info.Sender.Key.Equals (ViewKeys.TOTEM_VIEW)) {
			selectedFighterChanged = false;
		}
	}
}
