/*
 * Runs the quality-advance panel for one equipped ware. Setting Info raises isChanged, and the
 * next Update rebuilds the labels, progress bars, material icons, costs and VIP-dependent button
 * layout from Info.FighterWare. The material selection lives in the shared WareMaterialStore;
 * onChangedGoodsExp and the auto-select button both end in OnChangedGoodsHandler, which recomputes
 * the exp preview and the coin cost. The two advance buttons send either the selected materials or
 * a diamond payment to WareService. On success, SuccessCallback shows the ability gains against
 * the Ware snapshot and clears them one second later on a fiber.
 */
using dto;
using bralania.core;
using bralania.god;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.package;
using bralania.god.server;
using bralania.god.ware;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

class WareEnchantingActionController : MonoBehaviour {
	
	/// <summary>
	/// Highest quality value the panel allows; it caps the next-quality lookup and is the bound for
	/// IsMaxMagicQuality(int).
	/// </summary>
	const int MAX_MAGIC_QUALITY = 15;
	/// <summary>
	/// Display time passed to TipBoxArgs.Create for every tip shown here.
	/// </summary>
	const float TIP_SHOW_TIME = 1.5f;

	#region unity 元素对象
	public GameObject qualityLabel;
	public GameObject expLabel;
	public GameObject descLabel;
	public GameObject attributeLabel1;
	public GameObject attributeLabel2;
	public GameObject addLabel1;
	public GameObject addLabel2;
	public GameObject expValue;
	public GameObject coinCostLabel;
	public GameObject diamondCostLabel;
	public GameObject addExpNumLabel;
	public GameObject closeBtn;
	public GameObject wareIcon;
	public GameObject progressBar1;
	public GameObject progressBar2;
	public GameObject grid;
	public GameObject iconItem;
	public GameObject scorllView;
	public GameObject advanceBtn;
	public GameObject autoSelectBtn;
	public GameObject diamondAdvanceBtn;
	public GameObject coinCostCon;
	public GameObject diamondCostCon;
	#endregion
	#region 成员属性
	private List<GameObject> itemList;
	/// <summary>
	/// Id returned by God.RunFiber; the field starts at 0, and StopCoroutine treats 0 as no fiber
	/// running.
	/// </summary>
	private uint coroutineID;
	/// <summary>
	/// Filled as out values by GetEnchantingPreviewExpInfo: predicted exp, its cap and predicted
	/// quality once the selected materials are spent.
	/// </summary>
	private long currExp;
	private long maxExp;
	private int currMagicalQuality;
	/// <summary>
	/// Raised by the Info setter and consumed once in Update, so any number of assignments in one
	/// frame cause a single rebuild.
	/// </summary>
	private bool isChanged;
	private UIGrid uiGrid;
	private UIScrollView uiScrollView;
	private WareIconController wareIconController;
	private UISlider progressBar1UIS;
	private UISlider progressBar2UIS;
	/// <summary>
	/// Minimum VIP level at which the diamond button and its cost are shown; canUseVipLv is the
	/// level needed to actually use it.
	/// </summary>
	private int enableVipLv;
	private int canUseVipLv;
	/// <summary>
	/// Number of copies of each equipment material that the first auto-select pass leaves unpicked.
	/// </summary>
	private int selectMaterialNum;
	/// <summary>
	/// Copies picked per icon index by FirstSelectMaterial; AgainSelectMaterial continues counting
	/// from these.
	/// </summary>
	private int[] firstSelectNums;
	#endregion
	#region 实现 MonoBehaviour

	// Use this for initialization
	void Start () {
		//成员赋值并初始化相应数据
		GodUnityUtil.SetLabelText(expLabel, "经验:", GodColor.PALE_BLUE, UILabel.Effect.Shadow);
		GodUnityUtil.SetLabelText(descLabel, "点击选中材料，材料数量较多时，点击会出现批量选择框", GodColor.WHITE, UILabel.Effect.Shadow);
		uiGrid = grid.GetComponent<UIGrid>();
		uiScrollView = scorllView.GetComponent<UIScrollView>();
		wareIconController = wareIcon.GetComponent<WareIconController>();
		progressBar1UIS = progressBar1.GetComponent<UISlider>();
		progressBar2UIS = progressBar2.GetComponent<UISlider>();
		// With a value of 0, any non-negative VIP level passes both diamond checks and no
		// equipment copies are held back.
		enableVipLv = God.GetPValue().GetInt("WARE_DIAMOND_VIP_ENABLE", 0);
		canUseVipLv = God.GetPValue().GetInt("WARE_DIAMOND_VIP_USE", 0);
		selectMaterialNum = God.GetPValue().GetInt("WARE_SELECT_MATERIAL_MIN_NUM", 0);
	}
	
	#endregion

	#region UIEventListener
	
	/// <summary>
	/// Handlers are attached on every enable and removed in OnDisable, so a hidden panel stops
	/// reacting to store, resource and ware events.
	/// </summary>
	void OnEnable() {
		UIEventListener.Get (closeBtn).onClick = OnClickCloseBtnHandler;
		UIEventListener.Get (advanceBtn).onClick = OnClickAdvanceBtnHandler;
		UIEventListener.Get (diamondAdvanceBtn).onClick = OnClickDiamondAdvanceBtnHandler;
		UIEventListener.Get (autoSelectBtn).onClick = OnAutoSelectBtnHandler;
		WareEventsEX.GetWareEvents (God.Context).onChangedGoodsExp.Add (OnChangedGoodsHandler);
		MainEventsEx.GetMainEvents (God.Context).onResourceChanged.Add (OnResourceChangedHandler);
		//装备数量改变时，需要在高品装备方案中检测是否需要刷新
		WareEventsEX.GetWareEvents (God.Context).onUpdate.Add (OnUpdateHandler);
	}
	
	void OnClickCloseBtnHandler(GameObject obj) {
		PlayUIEff (GodAudioName.COMMON_CLICK);
		God.ViewManager.CloseView (ViewKeys.WARE_ENCHANTING_VIEW);
	}
	
	void OnDisable() {
		WareEventsEX.GetWareEvents (God.Context).onChangedGoodsExp.Remove (OnChangedGoodsHandler);
		MainEventsEx.GetMainEvents (God.Context).onResourceChanged.Remove (OnResourceChangedHandler);
		WareEventsEX.GetWareEvents (God.Context).onUpdate.Remove (OnUpdateHandler);
	}

	/// <summary>
	/// Looks the ware up again by fighter id and item id to get the current object. Reading Info
	/// into a local and assigning it back goes through the setter, which forces a full redraw on
	/// the next Update.
	/// </summary>
	void OnUpdateHandler(EventInfo<EventArgs, object> info) {
		long fighterID = FighterWare.Ware.FighterID;
		int wareID = FighterWare.Ware.ItemID;
		FighterWare fighterWare = GetFighterOwner ().GetFighter (fighterID).GetWareByItemID (wareID);

		WareBatchSelectInfo info1 = Info;
		info1.FighterWare = fighterWare;
		Info = info1;
	}

	/// <summary>
	/// The coin cost colour depends on the current coin balance, so it is recoloured whenever
	/// resources change.
	/// </summary>
	void OnResourceChangedHandler(EventInfo<ResourceChangedArgs, object> info) {
		SetCostLabel ();
	}

	/// <summary>
	/// Clears every icon and the store, then checks the level limit of the next quality. It fills
	/// the exp gap in two passes and refreshes the preview once at the end.
	/// </summary>
	void OnAutoSelectBtnHandler(GameObject obj) {
		PlayUIEff (GodAudioName.COMMON_CLICK);
		List<Goods> list = FighterWare.GetEnchantingMaterial ();
		//必须先清空所有的sprite，下面再批量选择
		for (int i = 0; i < list.Count; i++) {
			itemList[i].GetComponent<MaterialIconController>().Reset();
		}
		GetStore().ClearAllGoods();
		// This check comes after the clearing, so a maxed ware is left with nothing selected.
		if (Ware.IsMaxMagicQuality()) {
			ShowTip("该神器已达进阶上限");
			return;
		}
		// The next quality is one above the current one, capped at MAX_MAGIC_QUALITY. For example,
		// quality 7 looks up the limit for 8, while 15 or above looks up 15.
		FighterQuality quality = default(FighterQuality);
		if ((int)FighterWare.Ware.Quality >= MAX_MAGIC_QUALITY) { //金白满级
			quality = (FighterQuality)MAX_MAGIC_QUALITY;
		} else {
			quality = FighterWare.Ware.Quality + 1;
		}
		int currLevel = FighterWare.WareModel.GetQualityLimitLv(quality);
		if (list.Count > 0) {
			// This gate uses the player's own level; the diamond handler compares the selected
			// fighter's level instead.
			if ((int)DomainUtil.Player.Level >= currLevel) {
				long nowExp = FirstSelectMaterial(list);
				if (nowExp < FighterWare.Ware.MaxQltyExp) {
					AgainSelectMaterial(list, nowExp);
				}
				// Called directly with no event, so the bars, exp text and coin cost reflect both
				// passes at once.
				OnChangedGoodsHandler(null);
			} else {
                string tip = "角色达到{0}级后神器可再次进阶";
				MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(
					this,
                    TipBoxArgs.Create(string.Format(tip, currLevel), TIP_SHOW_TIME)
                );
            }
		} else {
			ShowTip("当前没有进阶材料");
		}
	}

	//再次选择材料。
	void AgainSelectMaterial(List<Goods> list, long nowExp) {
		// This local hides the maxExp field and holds only the remaining gap.
		long maxExp = FighterWare.Ware.MaxQltyExp - nowExp;
		long exp = 0;
		for (int i = 0; i < list.Count; i++) {
			// exp sums what this pass adds across all icons; once it covers the gap, later icons
			// are skipped.
			if (exp >= maxExp) {
				break;
			}
			MaterialIconController controller = itemList[i].GetComponent<MaterialIconController>();
			Goods goods = controller.Info.Goods;
			int addNum = 0;
			int itemNum = goods.Number;
			long currValue = 0;
			if (goods.GetModel().GetGoodsType() == GoodsType.EQUIP) {
				// Example: none picked earlier, gap 250, 100 exp per copy; j=1 gives 100, j=2 gives 200,
				// j=3 gives 300, then the check stops it. Three copies are picked for 300 exp.
				int picked = firstSelectNums[i];
				for (int j = picked + 1; j <= itemNum; j++) {
					if (currValue >= maxExp - exp) {
						break;
					}
					// Only the copies beyond those already picked add exp, because the first pass
					// counted those. addNum is the total count for the icon.
					currValue = (j - picked) * goods.GetWareMagicExp();
					addNum = j;
				}
				exp += currValue;
			}
			// addNum stays 0 for non-equipment goods and when every copy was already picked, so
			// such icons are left untouched.
			if (addNum > 0) {
				controller.AutoSelectGoods(addNum);
			}
		}
	}

    /// <summary>
    /// Walks the icons in order, starting from the ware's current exp, and picks copies until
    /// MaxQltyExp is reached. It returns the predicted exp, which can pass the cap by less than one
    /// copy. Example: exp 900, cap 1000, 60 exp per copy: j=1 gives 60, j=2 gives 120, which covers
    /// the gap of 100. Two copies are picked and 1020 is returned.
    /// </summary>
    long FirstSelectMaterial(List<Goods> list) {
		long nowExp = FighterWare.Ware.QltyExp;
		// Sized to match the list; entries after an early break stay 0.
		firstSelectNums = new int[list.Count];
		for (int i = 0; i < list.Count; i++) {
			if (nowExp >= FighterWare.Ware.MaxQltyExp) {
				break;
			}
			MaterialIconController controller = itemList[i].GetComponent<MaterialIconController>();
			Goods goods = controller.Info.Goods;
			int itemNum = goods.Number;
			long currValue = 0;
			long maxExp = FighterWare.Ware.MaxQltyExp - nowExp;
			int addNum = 0;
			if (goods.GetModel().GetGoodsType() == GoodsType.WARE_QUALITY) { //材料
				for (int j = 1; j <= itemNum; j++) {
					if (currValue >= maxExp) {
						break;
					}
					currValue = j * goods.GetWareMagicExp();
					addNum = j;
				}
				nowExp += currValue;
			} else { //装备
				// Equipment keeps selectMaterialNum copies back. With a holdback of 2 and 5
				// copies, at most 3 are considered; with 2 copies or fewer, none are picked.
				if (itemNum > selectMaterialNum) {
					for (int j = 1; j <= itemNum - selectMaterialNum; j++) {
						if (currValue >= maxExp) {
							break;
						}
						currValue = j * goods.GetWareMagicExp();
						addNum = j;
					}
					nowExp += currValue;
				}
			}
			if (addNum > 0) {
				controller.AutoSelectGoods(addNum);
			}
			// Stored even when 0, so the second pass knows where each icon's count starts.
			firstSelectNums[i] = addNum;
		}
		return nowExp;
	}
	
	/// <summary>
	/// Gates in order: the selected fighter's level against the next quality's limit, then
	/// canUseVipLv, then a confirm box showing DiamondCost.
	/// </summary>
	void OnClickDiamondAdvanceBtnHandler(GameObject obj) {
		PlayUIEff(GodAudioName.COMMON_CLICK);
		FighterQuality quality = default(FighterQuality);
		if ((int)FighterWare.Ware.Quality >= MAX_MAGIC_QUALITY) { //金白满级
			quality = (FighterQuality)MAX_MAGIC_QUALITY;
		} else {
			quality = FighterWare.Ware.Quality + 1;
		}
		int currLevel = FighterWare.WareModel.GetQualityLimitLv(quality);
		if (GetFighterOwner ().SelectedFighter.Level >= currLevel) {
			int vipLevel = DomainUtil.Player.VipLevel;
			if (vipLevel >= canUseVipLv) {
				// A cost of zero or less opens nothing and shows no tip.
				if (DiamondCost > 0) {
					string str = string.Format ("是否花费{0}钻石进行进阶？", DiamondCost);
					Action action = SureUpgradeQualityByDiamond;
					ConfirmBoxManager.GetInstance().OpenConfirmBox(
						ConfirmBoxType.DEFAULT_BOX, str, action
					);
				}
			} else {
				StringBuilder sb = new StringBuilder ();
				sb.Append ("VIP");
				sb.Append (canUseVipLv);
				sb.Append ("可使用钻石进阶");
				ShowTip (sb.ToString ());
			}
		} else {
            string tip = "角色达到{0}级后神器可再次进阶";
			MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(
				this,
                TipBoxArgs.Create(string.Format(tip, currLevel), TIP_SHOW_TIME)
            );
        }
		
	}

	/// <summary>
	/// Runs only after confirmation; the server's reply goes to SuccessCallback.
	/// </summary>
	void SureUpgradeQualityByDiamond() {
		God.GetService<WareService>().UpgradeQualityByDiamond(FighterWare.Ware.FighterID,FighterWare.Ware.ID, SuccessCallback);
	}

	/// <summary>
	/// Sends the store's selection, after a confirm box when the store reports high-quality
	/// equipment among it. An empty selection only shows a tip.
	/// </summary>
	void OnClickAdvanceBtnHandler(GameObject obj) {
		PlayUIEff(GodAudioName.COMMON_CLICK);
		if (FighterWare.Ware.IsMaxMagicQuality()) {
			ShowTip("该神器已达进阶上限");
			return;
		}
		List<CostGoodsDTO> list = GetStore().GetCostGoodsListDTO().goodsList;
		if (list.Count <= 0) {
			ShowTip("请选择进阶材料");
		} else {
			if (GetStore().HasHighEnchantingMatrial()) {
				string str = "当前选中的材料中含有高品质装备，是否仍要消耗？";
				Action action = SureUpgradeQualityHandler;
				ConfirmBoxManager.GetInstance().OpenConfirmBox(
					ConfirmBoxType.DEFAULT_BOX, str, action
				);
			} else {
				SureUpgradeQualityHandler();
			}
		}
	}

	/// <summary>
	/// Sends whatever the store holds at the moment of confirmation.
	/// </summary>
	void SureUpgradeQualityHandler() {
		God.GetService<WareService>().UpgradeQuality(FighterWare.Ware.FighterID,FighterWare.Ware.ID, GetStore().GetCostGoodsListDTO(), SuccessCallback);
	}
	
	#endregion 

	#region 实现自己的接口
	
	void PlayUIEff(string name) {
		God.AudioManager.PlayAudio(name, false);
	}

	void ShowTip(string tip) {
		MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(
			this,
			TipBoxArgs.Create(tip, TIP_SHOW_TIME)
		);
	}
	
	/// <summary>
	/// On success, fetches the ware again, shows its gains over the Ware snapshot, empties the
	/// selection, then plays the icon effect and sound. A failed response changes nothing.
	/// </summary>
	void SuccessCallback(GodResponse response) {
		if (response.Succeed) {
			//请求成功后，刷新方案
			long fighterID = FighterWare.Ware.FighterID;
			int wareID = FighterWare.Ware.ItemID;
			FighterWare fighterWare = GetFighterOwner ().GetFighter (fighterID).GetWareByItemID (wareID);
			SetAddLabel (fighterWare);
			GetStore().ClearAllGoods();
			wareIconController.ShowEffect();
			PlayUIEff(GodAudioName.WARE_ENCHANT);
		}
	}

	/// <summary>
	/// Shows, for the first two abilities only, the positive difference between the new values and
	/// the Ware snapshot. For example, 120 before and 150 after shows "+30"; no gain leaves the
	/// label empty.
	/// </summary>
	void SetAddLabel(FighterWare fighterWare) {
		List <FightAbility> list = fighterWare.Ware.GetAbilitysList();
		int len = list.Count;
		for (int i = 0; i < len; i++) {
			StringBuilder sb = new StringBuilder();
			int addValue = fighterWare.Ware.GetAbilityValue(list[i]) - Ware.GetAbilityValue(list[i]);
			if (addValue > 0) {
				sb.Append("+");
				sb.Append(addValue);
				sb.Append("\n");
			}
			switch (i) {
			case 0:
				GodUnityUtil.SetLabelText(addLabel1, sb.ToString(), GodColor.GREEN, UILabel.Effect.Shadow);
				break;
			case 1:
				GodUnityUtil.SetLabelText(addLabel2, sb.ToString(), GodColor.GREEN, UILabel.Effect.Shadow);
				break;
			default :
				break;
			}
		}
		// Stopping the previous fiber keeps an older delay from clearing the new gain labels
		// early.
		StopCoroutine ();
		coroutineID = God.RunFiber (DelayUpdate (fighterWare), 0f);
	}

	/// <summary>
	/// Snapshot taken at the last rebuild; SetAddLabel measures gains against it.
	/// </summary>
	Ware Ware { // 记录有变化的神器
		get;set;
	}

	void StopCoroutine() {
		if (coroutineID > 0) {
			God.StopFiber(coroutineID);
		}
	}
	
	/// <summary>
	/// After one second, clears the gain labels and switches to the maxed view if the ware held in
	/// Info has reached the top quality.
	/// </summary>
	IEnumerator DelayUpdate (FighterWare fighterWare) {
		yield return new WaitForSeconds (1);
		ResetAddLabel ();
		if (FighterWare.Ware.IsMaxMagicQuality ()) {
			SetLimit ();
		}
	}

	void ResetAddLabel() {
		GodUnityUtil.SetLabelText(addLabel1, string.Empty, UILabel.Effect.Shadow);
		GodUnityUtil.SetLabelText(addLabel2, string.Empty, UILabel.Effect.Shadow);
	}

	// 重置
	void ResetAll() {
		CostNum = 0;
		GetStore ().ClearAllGoods ();
		GodUnityUtil.SetLabelText(addExpNumLabel, string.Empty, UILabel.Effect.Shadow);
		ResetAddLabel();
		GodUnityUtil.SetLabelText(attributeLabel1, string.Empty, UILabel.Effect.Shadow);
		GodUnityUtil.SetLabelText(attributeLabel2, string.Empty, UILabel.Effect.Shadow);
	}
	
	/// <summary>
	/// ResetAll runs before the ware is read, so an earlier selection does not carry over to a new
	/// ware.
	/// </summary>
	void Update() {
		if (isChanged) {
			isChanged = false;
			//重置
			ResetAll ();
			uiScrollView.ResetPosition();
			//当前装备信息
			Ware = FighterWare.Ware;
			wareIconController.FighterWare = FighterWare;
			SetAblitys();
			SetGoodsItemList (FighterWare.GetEnchantingMaterial ());
			//显示钱数
			SetCostLabel ();
			// A maxed ware shows a full bar1 and an empty bar2. Otherwise bar1 is the current exp
			// fraction (300/1200 gives 0.25), and bar2 waits for a selection.
			if (Ware.IsMaxMagicQuality()) {
				SetLimit();
				progressBar2UIS.value = 0;
				progressBar1UIS.value = 1;
			} else {
				ResetAddLabel ();
				float progress = (float)Ware.QltyExp / (float)Ware.MaxQltyExp;
				progressBar2UIS.value = 0;
				progressBar1UIS.value = progress;
				GodUnityUtil.SetLabelText(expValue, Ware.QltyExp + "/" + Ware.MaxQltyExp, GodColor.WHITE, UILabel.Effect.Shadow);
			}

			// Two fixed layouts: with the diamond button, three buttons and two cost rows are
			// stacked; without it, the remaining button and cost row are moved.
			int vipLevel = DomainUtil.Player.VipLevel;
			diamondAdvanceBtn.SetActive (vipLevel >= enableVipLv);
			diamondCostCon.SetActive (vipLevel >= enableVipLv);
			if (vipLevel >= enableVipLv) {
				autoSelectBtn.transform.localPosition = new Vector3(283, 88, 0);
				advanceBtn.transform.localPosition = new Vector3(283, -26, 0);
				diamondAdvanceBtn.transform.localPosition = new Vector3(283, -157, 0);
				coinCostCon.transform.localPosition = new Vector3(284, -80, 0);
				diamondCostCon.transform.localPosition = new Vector3(284, -212, 0);
			} else {
				autoSelectBtn.transform.localPosition = new Vector3(283, 31, 0);
				advanceBtn.transform.localPosition = new Vector3(283, -107, 0);
				coinCostCon.transform.localPosition = new Vector3(284, -163, 0);
			}
			// The diamond cost is written even when its container is hidden.
			GodUnityUtil.SetLabelText(diamondCostLabel, DiamondCost.ToString(), GodColor.WHITE, UILabel.Effect.Shadow);
		}
	}

	/// <summary>
	/// Uses the remaining exp gap, cast to int before the cost lookup; a gap beyond the int range
	/// wraps in an unchecked context.
	/// </summary>
	long DiamondCost {
		get {
			return FighterWare.WareModel.GetEnchantingDiamondCost((int)(Ware.MaxQltyExp - Ware.QltyExp));
		}
	}

	/// <summary>
	/// Every read of the ware goes through Info, so Info must be set before any handler or Update
	/// uses it.
	/// </summary>
	FighterWare FighterWare {
		get {
			return Info.FighterWare;
		}
	}
	
	WareBatchSelectInfo info;
	
	/// <summary>
	/// Assigning the value only raises isChanged; the actual redraw happens in Update.
	/// </summary>
	public WareBatchSelectInfo Info {
		get {
			return info;
		} set {
			info = value;
			isChanged = true;
		}
	}
	
	/// <summary>
	/// Reuses or creates one icon object per material and gives each one a fresh info with the
	/// goods, this panel's FighterWare and the enchanting flag. Colliders are switched back on
	/// because SetLimit turns them off.
	/// </summary>
	void SetGoodsItemList(List<Goods> list) {
		//显示icon后的处理
		itemList = GodUnityUtil.GetShowGameObjectList (iconItem, list.Count, itemList, grid, false);
		uiGrid.Reposition ();
		for (int i = 0; i < list.Count; i++) {
			MaterialIconController controller = itemList [i].GetComponent<MaterialIconController> ();
			WareBatchSelectInfo info = new WareBatchSelectInfo ();
			info.Goods = list[i];
			info.FighterWare = Info.FighterWare;
			info.IsEnchanting = true;
			controller.Info = info;
			itemList [i].GetComponent<BoxCollider> ().enabled = true;
		}
	}
	
	/// <summary>
	/// Writes the quality line, then name and value for the first two abilities; any further
	/// abilities have no label.
	/// </summary>
	void SetAblitys() {
		StringBuilder sb = new StringBuilder ();
		sb.Append (GodUnityUtil.GetAndSetColorStr("品质:",GodColor.WHITE));
		sb.Append (GodUnityUtil.GetAndSetColorStr (FighterQualitys.GetFighterQualityDesc (FighterWare.Ware.Quality), FighterQualitys.GetGodColor (FighterWare.Ware.Quality)));
		GodUnityUtil.SetLabelText(qualityLabel, sb.ToString(), UILabel.Effect.Shadow);
		List<FightAbility> list = FighterWare.Ware.GetAbilitysList ();
		int len = list.Count;
		for (int i = 0; i < len; i++) {
			StringBuilder sb1 = new StringBuilder ();
			sb1.Append (GodUnityUtil.GetAndSetColorStr (FightAbilitys.GetDesc (list [i]) + ":", GodColor.WHITE));
			sb1.Append (GodUnityUtil.GetAndSetColorStr (FighterWare.Ware.GetAbilityValue (list[i]).ToString(), GodColor.YELLOW));
			switch(i){
			case 0:
				GodUnityUtil.SetLabelText(attributeLabel1, sb1.ToString(), UILabel.Effect.Shadow);
				break;
			case 1:
				GodUnityUtil.SetLabelText(attributeLabel2, sb1.ToString(), UILabel.Effect.Shadow);
				break;
			default :
				break;
			}
		}
		
	}

	/// <summary>
	/// Marks the quality as full and replaces the exp and coin text. It turns off every icon's
	/// collider so that no more materials can be picked.
	/// </summary>
	void SetLimit() {
		StringBuilder sb = new StringBuilder ();
		sb.Append (GodUnityUtil.GetAndSetColorStr("品质:",GodColor.WHITE));
		sb.Append (GodUnityUtil.GetAndSetColorStr(FighterQualitys.GetFighterQualityDesc(FighterWare.Ware.Quality), FighterQualitys.GetGodColor(FighterWare.Ware.Quality)));
		sb.Append (GodUnityUtil.GetAndSetColorStr("(满级)", GodColor.GREEN));
		GodUnityUtil.SetLabelText(qualityLabel, sb.ToString(), UILabel.Effect.Shadow);
		GodUnityUtil.SetLabelText(expValue, "经验已满", GodColor.WHITE, UILabel.Effect.Shadow);
		GodUnityUtil.SetLabelText(coinCostLabel, "-", GodColor.WHITE, UILabel.Effect.Shadow);
		for (int i = 0; i < itemList.Count; i++) {
			itemList [i].GetComponent<BoxCollider> ().enabled = false;
		}
	}

	/// <summary>
	/// Zero shows white. A cost equal to or above the coin balance shows red (cost 500 with 500
	/// coins is red), and anything lower shows green.
	/// </summary>
	void SetCostLabel() {
		StringBuilder sb = new StringBuilder ();
		if (CostNum == 0) {
			sb.Append (GodUnityUtil.GetAndSetColorStr(CostNum.ToString (), GodColor.WHITE));
		} 
		else if (CostNum >= GetResourceNum ()) {
			sb.Append (GodUnityUtil.GetAndSetColorStr(CostNum.ToString (), GodColor.RED));
		} else {
			sb.Append (GodUnityUtil.GetAndSetColorStr(CostNum.ToString (), GodColor.GREEN));
		}
		GodUnityUtil.SetLabelText(coinCostLabel, sb.ToString(), UILabel.Effect.Shadow);
	}
	
	int GetResourceNum () {
		Resource coin = God.GetDomain<ResourceOwner>().GetResourceByType(ResourcesType.COIN);
		return coin.Number;
	}

	/// <summary>
	/// The event argument is unused, so it can be called directly with null. For a maxed ware it
	/// only zeroes CostNum without redrawing the label.
	/// </summary>
	void OnChangedGoodsHandler (EventInfo<System.EventArgs, object> info = null) {
		if (!FighterWare.Ware.IsMaxMagicQuality()) {
			long currExp = FighterWare.Ware.QltyExp;
			long nowValue = GetStore().GetEnchantingPreviewExp(currExp);
			// When the preview passes the cap, bar1 drops to 0 so that bar2 alone shows the
			// preview.
			if (nowValue > FighterWare.Ware.MaxQltyExp) {
				progressBar1UIS.value = 0;
			} else {
				progressBar1UIS.value = (float)currExp / FighterWare.Ware.MaxQltyExp;
			}
			
			GetStore().GetEnchantingPreviewExpInfo(FighterWare, out this.currExp, out maxExp, out currMagicalQuality);
			// this.currExp names the field; the local declared above hides it.
			if (IsMaxMagicQuality(this.currMagicalQuality) && this.currExp >= maxExp) {
				ShowTip("经验已满");
				GodUnityUtil.SetLabelText(expValue, maxExp + "/" + maxExp, GodColor.WHITE, UILabel.Effect.Shadow);
				progressBar2UIS.value = 1;
			} else {
				GodUnityUtil.SetLabelText(expValue, this.currExp + "/" + maxExp, GodColor.WHITE, UILabel.Effect.Shadow);
				progressBar2UIS.value = (float)this.currExp / maxExp;
			}
			CostNum = FighterWare.WareModel.GetEnchantingCoinCost(GetStore().GetMaterialEnchantingExp());
			SetCostLabel();

			// Shows the predicted quality gain, for example QualityID 5 and predicted quality 7
			// gives "+2".
			int addLevel = this.currMagicalQuality - FighterWare.Ware.QualityID;
			if (addLevel > 0) {
				GodUnityUtil.SetLabelText(addExpNumLabel, "+" + addLevel, GodColor.GREEN, UILabel.Effect.Shadow);
			} else {
				GodUnityUtil.SetLabelText(addExpNumLabel, string.Empty, UILabel.Effect.Shadow);
			}
		} else {
			CostNum = 0;
		}
	}

	/// <summary>
	/// Selection store shared through DomainUtil; this panel clears it on reset, auto-select and
	/// success.
	/// </summary>
	WareMaterialStore GetStore() {
		return DomainUtil.WareMaterialStore;
	}

	#endregion
	bool IsMaxMagicQuality(int currQuality) {
		return currQuality >= MAX_MAGIC_QUALITY;
	}

	/// <summary>
	/// Coin cost of the current selection; written by the preview and ResetAll, read by
	/// SetCostLabel.
	/// </summary>
	long CostNum {
		get; set;
	}

	FighterOwner GetFighterOwner() {
		return DomainUtil.FighterOwner;
	}
}
