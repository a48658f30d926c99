/*
 * These controllers drive NGUI popups that show one chip or one piece of equipment.
 * ChipBoxController shows a DemandResult chip, with its quality frame and progress, and fills one
 * grid with campaign-level rows (ChipPathItemController) followed by gain-way rows
 * (ChipGainWayItemController). EquipBoxController shows a FighterEquip, and its left button either
 * wears it, confirms, or slides open EquipBoxRightController. EquipBoxRightController keeps a
 * stack of GoodsModel entries for walking down composite recipes, sends composite orders to
 * PackagesService, and lists campaign levels for items that cannot be composited. Each controller
 * stores data and raises a changed flag in UpdateByData, and its next Update redraws and clears
 * that flag; row objects are kept in lists and reused or hidden, never destroyed here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.package;
using bralania.god.server;
using UnityEngine;
using Holoville.HOTween;
using dto;

/// <summary>
/// Update reads chip unconditionally whenever changed is set, and OnEnable sets it, so UpdateByData
/// must supply a chip before the first frame in which this component is enabled.
/// </summary>
public class ChipBoxController:MonoBehaviour
{
	public UISprite iconBg;
	public UISprite icon;
	public GameObject nameLabel;
	public GameObject numContainer;
	public GameObject numBar;
	public GameObject numLabel;
	public UIScrollView scrollView;
	public UIGrid pathGrid;
	public GameObject pathItem;
	public GameObject gainWayItem;
	/// <summary>
	/// Element 0 of each row pool is the template object itself, so the template is shown as the
	/// first row and clones are made from it only when more rows are needed.
	/// </summary>
	private List<GameObject> pathItemList;
	private List<GameObject> gainWayItemList;
	private DemandResult chip;
	/// <summary>
	/// A star value below 5 shows the current/expected counter and bar; 5 or more hides them.
	/// </summary>
	private int star;
	private bool changed;
	
	// Use this for initialization
	void Start ()
	{
		// Start runs before the first Update, so both pools exist by the time Update iterates
		// them.
		pathItemList = new List<GameObject>();
		pathItemList.Add(pathItem);
		gainWayItemList = new List<GameObject>();
		gainWayItemList.Add(gainWayItem);
	}
	
	void OnEnable()
	{
		// Reopening the box forces a full redraw from the stored chip even if UpdateByData is not
		// called again.
		changed = true;
	}

    void OnDisable()
    {
        scrollView.ResetPosition();
    }

	// Update is called once per frame
	void Update ()
	{
		if(changed)
		{
			GoodsModel chipModel = chip.GetItemModel<GoodsModel>();
			// The frame sprite name comes from the quality enum's name in lower case, so an enum
			// name ABC gives "equip_abc".
			iconBg.spriteName = "equip_" + Enums.GetName(chipModel.GetQuality()).ToLower();
			
			// GetUIIcon returns the sprite it configured, and that result is stored back into
			// icon.
			icon = God.IconManager.GetUIIcon(icon,chip.GetItemModel<GoodsModel>().ItemID);
			GodUnityUtil.SetLabelText(nameLabel,chip.GetName(),Qualitys.GetGodColor(chipModel.GetQuality()),UILabel.Effect.Shadow);
			if(star < 5)
			{
				numContainer.SetActive(true);
				GodUnityUtil.SetLabelText(numLabel,chip.GetCurrentValue() + "/" + chip.GetExpectValue(),UILabel.Effect.Shadow);
				// The cast makes the division floating point: 3 of 10 gives 0.3 instead of an
				// integer 0. An expected value of 0 gives Infinity, or NaN for 0/0, under float
				// rules.
				numBar.GetComponent<UIProgressBar>().value = (float)chip.GetCurrentValue() / chip.GetExpectValue();
			}
			else 
			{
				numContainer.SetActive(false);
			}
			
			// num2 is the pool size before any clones are added this pass. Every pooled row is
			// taken out of the grid and hidden, and only the rows needed now are added back in
			// order, so level rows always come before gain-way rows.
			int num1 = chipModel.GetCampaignLevelsList().Count;
			int num2 = pathItemList.Count;
			for(int i = 0; i < num2; i++)
			{
				pathGrid.RemoveChild(pathItemList[i].transform);
				pathItemList[i].SetActive(false);
			}
			for(int i = 0; i < num1; i++)
			{
				CampaignLevelsModel campaignLevelModel = chipModel.GetCampaignLevelsList()[i];
				GameObject currentItem;
				// Existing pool entries are reused by index and the rest are cloned. With a pool
				// of 1 and 3 levels, row 0 is reused, rows 1 and 2 are cloned, and the pool grows
				// to 3.
				if(i < num2)
				{
					currentItem = pathItemList[i];
				}
				else
				{
					currentItem = GameObject.Instantiate(pathItem) as GameObject;
					pathItemList.Add(currentItem);
				}
				currentItem.SetActive(true);
				Transform trans = currentItem.transform;
				pathGrid.AddChild(trans);
				trans.localScale = Vector3.one;
				currentItem.GetComponent<ChipPathItemController> ().UpdateByData(campaignLevelModel);
			}
			
			// Gain-way rows are added to the same grid after the level rows. Rows from an earlier
			// item are removed and hidden first, even if GainWayList is null.
			num2 = gainWayItemList.Count;
			for(int i = 0; i < num2; i++)
			{
				pathGrid.RemoveChild(gainWayItemList[i].transform);
				gainWayItemList[i].SetActive(false);
			}
			if(chipModel.GainWayList != null)
			{
				num1 = chipModel.GainWayList.Count;
				for(int i = 0; i < num1; i++)
				{
					GainWay way = chipModel.GainWayList[i];
					GameObject currentItem;
					if(i < num2)
					{
						currentItem = gainWayItemList[i];
					}
					else
					{
						currentItem = GameObject.Instantiate(gainWayItem) as GameObject;
						gainWayItemList.Add(currentItem);
					}
					currentItem.SetActive(true);
					Transform trans = currentItem.transform;
					pathGrid.AddChild(trans);
					trans.localScale = Vector3.one;
					currentItem.GetComponent<ChipGainWayItemController> ().UpdateByData(way);
				}
			}
			// One Reposition after both row sets are added lays out the combined list.
			pathGrid.Reposition();
			changed = false;
		}
	}
	
	/// <summary>
	/// Only stores the data; the actual redraw happens on the next Update while the object is
	/// enabled.
	/// </summary>
	public void UpdateByData(DemandResult chip, int star)
	{
		this.chip = chip;
		this.star = star;
		changed = true;
	}
	
	public void CloseHandler()
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_RETURN,false);
		// Closing goes through the main event bus rather than disabling this object directly.
		MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Trigger(this,new RequestPopBoxCloseArgs(10000));
	}
}





/// <summary>
/// One gain-way row. OnClick acts on the GainWay stored by the last UpdateByData call, so a row
/// must be filled before it can be clicked.
/// </summary>
public class ChipGainWayItemController:MonoBehaviour
{
	public UISprite icon;
	public GameObject nameLabel;
	public GameObject descLabel;
	private GainWay way;
	
	public void UpdateByData(GainWay way)
	{
		icon.spriteName = way.IconName;
		GodUnityUtil.SetLabelText(descLabel,way.Name,UILabel.Effect.Shadow);
		GodUnityUtil.SetLabelText(nameLabel,way.Desc,UILabel.Effect.Shadow);
		this.way = way;
	}
	
	void OnClick()
	{
		way.DoOperation();
	}
}







/// <summary>
/// One campaign-level row, shared by ChipBoxController and EquipBoxRightController. Whether the
/// level is open, and its remaining attempts, are read from the CampaignOwner domain at redraw
/// time, not at the time of UpdateByData.
/// </summary>
public class ChipPathItemController:MonoBehaviour
{
	public GameObject bg;
	public GameObject bg1;
	public GameObject icon;
	public GameObject infoLabel;
	public GameObject nameLabel;
	public GameObject numLabel;
	public GameObject unOpenIcon;
	private CampaignLevelsModel model;
	private bool changed;
	
	void Update () {
		if(changed)
		{
			CampaignOwner owner = DomainUtil.CampaignOwner;
			if(owner.IsOpenCampaignLevel(model))
			{
				CampaignLevelInfo campaignLevelInfo = owner.GetCampaignLevelInfo(model);
				unOpenIcon.SetActive(false);
				bg1.SetActive(false);
				bg.SetActive(true);
				// The counter is visible only for ELITE levels, but its text and colour are set
				// for every open level.
				numLabel.SetActive(model.GetCampaignType() == CampaignType.ELITE);
				// Green while attempts remain, red at zero or below; with 0 of 3 left the label
				// reads "0/3" in red.
				if(campaignLevelInfo.RemainTimers > 0)
				{
					GodUnityUtil.SetLabelText(numLabel,campaignLevelInfo.RemainTimers + "/" + campaignLevelInfo.GetTotalTimes(),GodColor.GREEN,UILabel.Effect.Shadow);
				}
				else 
				{
					GodUnityUtil.SetLabelText(numLabel,campaignLevelInfo.RemainTimers + "/" + campaignLevelInfo.GetTotalTimes(),GodColor.RED,UILabel.Effect.Shadow);
				}
			}
			else 
			{
				// A locked level swaps to the second background, shows the lock icon and hides the
				// counter.
				unOpenIcon.SetActive(true);
				bg1.SetActive(true);
				bg.SetActive(false);
				numLabel.SetActive(false);
			}
			changed = false;
		}
	}
	
	void OnClick()
	{
		// Clicks on levels that are not open do nothing.
		if(DomainUtil.CampaignOwner.IsOpenCampaignLevel(model))
		{
			// This runs before the campaign opens. An ancestor with PathItemClickHandler, such as
			// EquipBoxRightController, can then keep its recipe stack when it is disabled.
			// DontRequireReceiver lets the same row work under parents without that method.
			gameObject.SendMessageUpwards("PathItemClickHandler",SendMessageOptions.DontRequireReceiver);
			CampaignEventsEx.GetCampaignEvents(God.Context).onOpenCampaignByShortcut.Trigger(this,new ShortcutOpenCampaignArgs(model));
		}
	}
	
	public void UpdateByData(CampaignLevelsModel model)
	{
		// Labels and icon are rebuilt only for the first model or a different ItemID, while the
		// open state is redrawn on every call through changed.
		if(this.model == null || this.model.ItemID != model.ItemID)
		{
			GodUnityUtil.SetLabelText(infoLabel,model.ChapterName,UILabel.Effect.Shadow);
			GodUnityUtil.SetLabelText(nameLabel,model.Name,UILabel.Effect.Shadow);
			UISprite sprite = icon.GetComponent<UISprite> ();
			sprite = God.IconManager.GetUIIcon(sprite,model);
		}
		this.model = model;
		changed = true;
	}
	
}



/// <summary>
/// Popup for one FighterEquip. Start subscribes to the guide and goods-changed events, so a goods
/// change triggers a redraw and a guide step can press the left button. The left button's label
/// text doubles as its state: LeftOperationBtnClickHandler compares against the exact strings
/// written in Update.
/// </summary>
public class EquipBoxController:MonoBehaviour
{
	public GameObject leftContainer;
	public GameObject letfBtn;
	public GameObject leftBtnLabel;
	public GameObject iconBg;
	public GameObject icon;
	public GameObject nameLabel;
	public GameObject numLabel;
	public GameObject abilityLabel;
	public GameObject descLabel;
	public GameObject levelLabel;
	public GameObject rightContainer;
	
	private FighterEquip equip;
	private bool changed;
	private bool canOperate;
	
	void Start () {
        MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Add(GuideOperateHandler);
        PackageEventsEX.GetPackageEvents(God.Context).onGoodsChanged.Add(GoodsChangeHandler);
    }
	
	void Update()
	{
		if(changed)
		{
			changed = false;
			
			EquipModel equipModel = equip.Model;
			
			Quality quality = equipModel.GetQuality();
			iconBg.GetComponent<UISprite>().spriteName = "equip_" + Enums.GetName(quality).ToLower();
			
			UISprite sprite = icon.GetComponent<UISprite>();
			sprite = God.IconManager.GetUIIcon(sprite,equipModel.RelateEquipID);
			
			GodUnityUtil.SetLabelText(nameLabel,equipModel.Name,Qualitys.GetGodColor(quality),UILabel.Effect.Shadow);
			GodUnityUtil.SetLabelText(numLabel,"当前" + GodUnityUtil.GetAndSetColorStr(equip.Number.ToString(),GodColor.GREEN) + "件",UILabel.Effect.Shadow);
			GodUnityUtil.SetLabelText(abilityLabel,equipModel.Desc,UILabel.Effect.Shadow);
			GodUnityUtil.SetLabelText(descLabel,equipModel.UsedDesc,UILabel.Effect.Shadow);
			GodUnityUtil.SetLabelText(levelLabel,"穿戴所需等级：" + equipModel.GetUseLevel(),GodColor.WHITE,UILabel.Effect.Shadow);
			// The level label is first written white and then overwritten red when operating and
			// the requirement is above the selected fighter's level, for example a requirement of
			// 30 for a fighter at level 25.
			if(canOperate && equipModel.GetUseLevel() > DomainUtil.FighterOwner.SelectedFighter.Level)
			{
				GodUnityUtil.SetLabelText(levelLabel,"穿戴所需等级：" + equipModel.GetUseLevel(),GodColor.RED,UILabel.Effect.Shadow);
			}
			
			// This is called on every redraw, but the right panel seeds its stack only when it has
			// none, so a goods-change redraw keeps the user's place in the recipe tree.
			rightContainer.GetComponent<EquipBoxRightController>().updateByData(equip);
			
			
			// The composite or source label is the default. With canOperate it is replaced by the
			// confirm label for an equipped item, or the wear label when at least one is owned;
			// otherwise the default stays.
			if(equip.CanBeComposited())
			{
				GodUnityUtil.SetLabelText(leftBtnLabel,"合成公式",UILabel.Effect.Shadow);
			}
			else 
			{
				GodUnityUtil.SetLabelText(leftBtnLabel,"获得途径",UILabel.Effect.Shadow);
			}
			
			// The button is re-enabled before branching so an earlier disabled state does not
			// linger; only the wear branch can disable it again, when the fighter's level is too
			// low.
			letfBtn.GetComponent<UIButton>().isEnabled = true;
			if(canOperate)
			{
				if(equip.Equiped)
				{
					GodUnityUtil.SetLabelText(leftBtnLabel,"确  定",UILabel.Effect.Shadow);
				}
				else if(equip.Number > 0)
				{
					GodUnityUtil.SetLabelText(leftBtnLabel,"穿  戴",UILabel.Effect.Shadow);
					UIButton button = letfBtn.GetComponent<UIButton>();
					button.isEnabled = equip.Model.GetUseLevel() <= God.GetDomain<FighterOwner>().SelectedFighter.Level;
				}
			}
		}
	}
	
	
	
	/////////////////////////////////
	#region public interface
	/////////////////////////////////
	
	
	public void UpdateByData(FighterEquip equip, bool canOperate = true)
	{
		this.equip = equip;
		this.canOperate = canOperate;
		changed = true;
	}
	
	
	/////////////////////////////////
	#endregion
	/////////////////////////////////
	
	
	/////////////////////////////////
	#region private interface
	/////////////////////////////////
	
	public void LeftOperationBtnClickHandler()
	{
		// Dispatches on the current label text: the confirm text closes the box, the wear text
		// sends a PutOn request, and any other text slides open the right panel.
		Fighter fighter = DomainUtil.FighterOwner.SelectedFighter;
		string labelStr = leftBtnLabel.GetComponent<UILabel>().text;
		if(labelStr == "确  定")
		{
			God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK,false);
			MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Trigger(this,new RequestPopBoxCloseArgs(10000));
		}
		else if(labelStr == "穿  戴")
		{
			God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK,false);
			EquipWearDTO body = new EquipWearDTO();
			// The wear request carries a one-element list holding this equip's Index.
			body.indexList = new List<int>{equip.Index};
			God.GetService<EquipService>().PutOn(fighter.ID,body,PutOnCallback);
		}
		else 
		{
            God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK,false);
			OpenRightPanel();
		}
	}
	
	/// <summary>
	/// Invoked by EquipBoxRightController through SendMessageUpwards. The left panel tweens back to
	/// the centre over 0.2 s while the right panel hides at once and is reset to the origin, so the
	/// next OpenRightPanel slides it out from the centre again.
	/// </summary>
	public void RightOperationBtnClickHandler()
	{
		Transform leftTrans = leftContainer.transform;
		TweenParms parms = new TweenParms();
		parms.Prop("localPosition",Vector3.zero);
		HOTween.To(leftTrans,0.2f,parms);
		rightContainer.SetActive(false);
		Transform trans = rightContainer.transform;
		trans.localPosition = Vector3.zero;
	}
	
	/// <summary>
	/// Moves the left panel to x = -230 and the right panel to x = 230 over 0.2 s each, activating
	/// the right panel first so it is visible while moving.
	/// </summary>
	private void OpenRightPanel()
	{
		Transform leftTrans = leftContainer.transform;
		TweenParms parms = new TweenParms();
		Vector3 pos = leftTrans.localPosition;
		pos.x = -230;
		pos.y = 0;
		pos.z = 0;
		parms.Prop("localPosition",pos);
		HOTween.To(leftTrans,0.2f,parms);
		rightContainer.SetActive(true);
		pos.x = 230;
		pos.y = 0;
		pos.z = 0;
		Transform trans = rightContainer.transform;
		parms.Prop("localPosition",pos);
		HOTween.To(trans,0.2f,parms);
	}
	
	
	/////////////////////////////////
	#endregion
	/////////////////////////////////
	
	
	
	
	/////////////////////////////////
	#region callback function
	/////////////////////////////////
	
	private void PutOnCallback(GodResponse response)
	{
		// Only a successful reply plays the sound, closes the box and raises onFighterEquiped with
		// this equip; a failed reply does nothing here.
		if(response.Succeed)
		{
             God.AudioManager.PlayAudio(GodAudioName.COMMON_WEAR,false);
			MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Trigger(this,new RequestPopBoxCloseArgs(10000));
			FighterEventsEX.GetFighterEvents(God.Context).onFighterEquiped.Trigger(this,FighterEquipedArgs.Create(new List<FighterEquip>{equip}));
		}
	}

    /// <summary>
    /// For PUT_ON_EQUIP guide steps, Param[0] is converted to an int and compared with this equip's
    /// model ItemID. A match presses the left button, so the action follows whatever label is
    /// shown. A value that Convert.ToInt32 cannot convert throws.
    /// </summary>
    private void GuideOperateHandler(bralania.core.EventInfo<GuideOperateArgs, System.Object> info)
    {
        if(info.Args.Type == GodOperationType.PUT_ON_EQUIP)
        {
            int index = Convert.ToInt32(info.Args.Param[0]);
            if(index == equip.Model.ItemID)
            {
                LeftOperationBtnClickHandler();
            }
        }
    }

    /// <summary>
    /// Any goods change redraws, refreshing the owned count and the button states.
    /// </summary>
    private void GoodsChangeHandler(bralania.core.EventInfo<System.EventArgs, System.Object> info)
    {
        changed = true;
    }
	
	/////////////////////////////////
	#endregion
	/////////////////////////////////
}



/// <summary>
/// Right panel of the equipment popup. equipList is a navigation stack whose last entry is normally
/// curEquip. Clicking a material pushes it, the back label pops it, and clicking an earlier stack
/// row cuts the stack back to that row. The top row list draws the stack as items separated by line
/// icons. Below it, a composite section shows curEquip's recipe, or a campaign-level section shows
/// where it can be obtained.
/// </summary>
public class EquipBoxRightController:MonoBehaviour
{
	public GameObject equipScrollView;
	public GameObject equipTable;
	public GameObject equipItem;
	public GameObject lineIcon;
	
	public GameObject compositeContainer;
	public GameObject iconBg;
	public GameObject icon;
	public GameObject nameLabel;
	public GameObject materialGrid;
	public GameObject materialItem;
	public GameObject costInfoLabel;
	public GameObject costLabel;
	
	public GameObject pathContainer;
	public GameObject pathScrollView;
	public GameObject pathGrid;
	public GameObject pathItem;
	
	public GameObject rightBtnLabel;
	
	private List<GameObject> equipItemList;
	private List<GameObject> lineIconList;
	private List<GameObject> pathItemList;
	private List<GameObject> materialItemList;
	
	/// <summary>
	/// Null means not seeded; updateByData seeds it with the equip's related model only in that
	/// case.
	/// </summary>
	private List<GoodsModel> equipList;
	private GoodsModel curEquip;

	private bool changed;
	/// <summary>
	/// Id returned by God.RunFiber for DoShow; 0 means none running, and OnDisable stops any
	/// running fiber.
	/// </summary>
	private uint animeID;
	/// <summary>
	/// While true, further composite requests are not sent; CompositeCallback clears it.
	/// </summary>
	private bool locked = false;
	/// <summary>
	/// When true, OnDisable drops the stack. PathItemClickHandler clears it so the stack survives
	/// while a campaign opened from a path row takes over, and the next Update outside battle sets
	/// it back.
	/// </summary>
	private bool closed = true;
	
	void Start ()
	{
		equipItemList = new List<GameObject>();
		lineIconList = new List<GameObject>();
        materialItemList = new List<GameObject>();
        pathItemList = new List<GameObject>();
        pathItemList.Add(pathItem);
	}
    /// <summary>
    /// Disabling resets the top scroll view, clears the stack only when closed, and stops a pending
    /// DoShow fiber.
    /// </summary>
    void OnDisable()
    {
        equipScrollView.GetComponent<UIScrollView>().ResetPosition();
        if(closed && equipList != null)
        {
            equipList.Clear();
            equipList = null;
        }
        if (animeID > 0)
        {
            God.StopFiber(animeID);
            animeID = 0;
        }
    }
	void Update ()
	{
		if(changed)
		{
			changed = false;
			if (!closed && !God.IsInBattle)
			{
				closed = true;
			}
			// The stack must be non-empty here: with zero entries the index count - 1 below is out
			// of range.
			int count = equipList.Count;
			int count1 = equipItemList.Count;
			GameObject currentObj;
			Transform trans;
			// Equip rows and line icons share the bound count1, so both pools grow in step. A
			// stack of 3 with pools of 1 reuses index 0 and clones indexes 1 and 2 in both lists.
			for(int i = 0; i < count;i++)
			{
				if(i < count1)
				{
					currentObj = equipItemList[i];
				}
				else 
				{
					currentObj = GameObject.Instantiate(equipItem) as GameObject;
					trans = currentObj.transform;
					trans.parent = equipTable.transform;
					trans.localScale = Vector3.one;
					equipItemList.Add(currentObj);
				}
				currentObj.SetActive(true);
				currentObj.GetComponent<ShowEquipItemController>().UpdateByData(equipList[i]);
                
				
				
				if(i < count1)
				{
					currentObj = lineIconList[i];
					currentObj.SetActive(true);
				}
				else 
				{
					currentObj = GameObject.Instantiate(lineIcon) as GameObject;
					trans = currentObj.transform;
					trans.parent = equipTable.transform;
					trans.localScale = Vector3.one;
					lineIconList.Add(currentObj);
				}
			}
			// Pool entries beyond the stack size are hidden, not removed.
			if(count1 > count)
			{
				for(int i = count; i < count1;i++)
				{
					equipItemList[i].SetActive(false);
					lineIconList[i].SetActive(false);
				}
			}
			
			
			// The last separator is hidden so lines appear only between items: 3 items show 2
			// lines.
			lineIconList[count - 1].SetActive(false);
			
			equipTable.GetComponent<UITable>().Reposition();
			equipScrollView.GetComponent<UIScrollView>().UpdatePosition();
			
			
			if(curEquip.CanBeComposited())
			{
				compositeContainer.SetActive(true);
				pathContainer.SetActive(false);
				
				Quality quality = curEquip.GetQuality();
				iconBg.GetComponent<UISprite>().spriteName = "equip_" + Enums.GetName(quality).ToLower();
				
				UISprite sprite = icon.GetComponent<UISprite>();
				sprite = God.IconManager.GetUIIcon(sprite,curEquip.ItemID);
				
				GodUnityUtil.SetLabelText(nameLabel,curEquip.Name,Qualitys.GetGodColor(quality),UILabel.Effect.Shadow);
				
				UIGrid grid = materialGrid.GetComponent<UIGrid>();
				
				count = curEquip.GetCompositedGoodsCosts().Count;
				count1 = materialItemList.Count;
				for(int i = 0; i < count; i++)
				{
					DemandResult currentCost = curEquip.GetCompositedCosts()[i];
					if(i < count1)
					{
						currentObj = materialItemList[i];
					}
					else 
					{
						currentObj = GameObject.Instantiate(materialItem) as GameObject;
						materialItemList.Add(currentObj);
						
					}
					trans = currentObj.transform;
					grid.AddChild(trans);
					trans.localScale = Vector3.one;
					currentObj.SetActive(true);
					ShowEquipItemController controller = currentObj.GetComponent<ShowEquipItemController>();
					controller.UpdateByData(currentCost);
				}
				if(count1 > count)
				{
					for(int i = count; i < count1; i++)
					{
						materialItemList[i].SetActive(false);
					}
				}
				
				// Grid cell width depends on the material count: 2 gives 140, 3 gives 130 and 4
				// gives 100. Any other count keeps the previous width.
				if(count == 2)
				{
					grid.cellWidth = 140;
				}
				else if(count == 3)
				{
					grid.cellWidth = 130;
				}
				else if(count == 4)
				{
					grid.cellWidth = 100;
				}
				
				grid.Reposition();

				// In one-key mode the coin cost is summed over every entry of the need list, one
				// per unit still to be made. A target costing 100 plus two missing sub-items
				// costing 50 each gives 200. Plain mode uses only curEquip's own cost, and a null
				// cost counts as 0.
				int needCoin = 0;
                if(CanOneKeyComposite())
                {
                    GodUnityUtil.SetLabelText(rightBtnLabel,"一键合成",UILabel.Effect.Shadow);
                    GodUnityUtil.SetLabelText(costInfoLabel,"一键合成消耗：",UILabel.Effect.Shadow);
                    List<GoodsModel> needList = GetNeedCompositeList(curEquip);
                    foreach(GoodsModel model in needList)
                    {
                        DemandResult result = model.GetFirstCompositedResCost();
                        if(result != null)
                        {
                            needCoin += result.GetExpectValue();
                        }
                    }
                }
                else
                {
                    GodUnityUtil.SetLabelText(rightBtnLabel,"合  成",UILabel.Effect.Shadow);
                    GodUnityUtil.SetLabelText(costInfoLabel,"合成消耗：",UILabel.Effect.Shadow);
                    DemandResult result = curEquip.GetFirstCompositedResCost();
				    if(result != null)
				    {
					    needCoin = result.GetExpectValue();
				    }
				}

                // The cost turns red only when it exceeds the coins held; equal amounts stay
                // white.
                if(needCoin > God.GetDomain<ResourceOwner>().GetResourceNum(ResourcesType.COIN))
				{
					GodUnityUtil.SetLabelText(costLabel,needCoin.ToString(),GodColor.RED,UILabel.Effect.Shadow);
				}
				else 
				{
					GodUnityUtil.SetLabelText(costLabel,needCoin.ToString(),GodColor.WHITE,UILabel.Effect.Shadow);
				}
			}
			else 
			{
				compositeContainer.SetActive(false);
				pathContainer.SetActive(true);
				
				count = curEquip.GetCampaignLevelsList().Count;
				count1 = pathItemList.Count;
				CampaignLevelsModel model;
                UIGrid grid = pathGrid.GetComponent<UIGrid>();
				for(int i = 0; i < count; i++)
				{
					model = curEquip.GetCampaignLevelsList()[i];
					
					if(i < count1)
					{
						currentObj = pathItemList[i];
					}
					else 
					{
						currentObj = GameObject.Instantiate(pathItem) as GameObject;
						pathItemList.Add(currentObj);
					}
					currentObj.SetActive(true);
					trans = currentObj.transform;
					grid.AddChild(trans);
					trans.localScale = Vector3.one;
					ChipPathItemController controller = currentObj.GetComponent<ChipPathItemController> ();
					controller.UpdateByData(model);
				}
				if(count1 > count)
				{
					for(int i = count; i < count1; i++)
					{
						currentObj = pathItemList[i];
						currentObj.SetActive(false);
					}
				}
				
				grid.Reposition();
				pathScrollView.GetComponent<UIScrollView>().UpdatePosition();
				GodUnityUtil.SetLabelText(rightBtnLabel,"返  回",UILabel.Effect.Shadow);
			}
		}
	}
	
	
	/////////////////////////////////
	#region public interface
	/////////////////////////////////
	
	
	public void updateByData(FighterEquip equip)
	{
		if(equipList == null)
		{
			curEquip = equip.Model.GetRelatedModel();
			equipList = new List<GoodsModel>();
			equipList.Add(curEquip);
		}
		changed = true;
	}
	
	/////////////////////////////////
	#endregion
	/////////////////////////////////
	
	/////////////////////////////////
	#region private interface
	/////////////////////////////////
	
	public void OperationBtnClickHandler()
	{
		// Dispatches on the label text that Update wrote, so the strings here must match those in
		// Update.
		if(rightBtnLabel.GetComponent<UILabel>().text == "返  回")
        {
            God.AudioManager.PlayAudio(GodAudioName.COMMON_RETURN,false);
			// With more than one entry the back label pops to the parent recipe. At the root it
			// asks the ancestor EquipBoxController to slide the panel closed.
			if(equipList != null && equipList.Count > 1)
			{
				equipList.Remove(curEquip);
				curEquip = equipList[equipList.Count - 1];
				changed = true;
			}
			else 
			{
				gameObject.SendMessageUpwards("RightOperationBtnClickHandler",SendMessageOptions.DontRequireReceiver);
			}
		}
        else if(rightBtnLabel.GetComponent<UILabel>().text == "一键合成")
        {
            GoodsCompositeOrderListDTO body = new GoodsCompositeOrderListDTO();
            body.goodsList = new List<GoodsCompositeOrderDTO>();
            GoodsCompositeOrderDTO everyOne;
            List<GoodsModel> needCompositeList = GetNeedCompositeList(curEquip);
            // GetNeedCompositeList puts each item before the materials it needs; reversing the
            // list orders materials before the items that consume them.
            needCompositeList.Reverse();
            foreach(GoodsModel model in needCompositeList)
            {
                everyOne = new GoodsCompositeOrderDTO();
                everyOne.goodsID = model.ItemID;
                everyOne.compositeNumber = 1;
                body.goodsList.Add(everyOne);
            }
            // locked blocks a second request while one is pending. It is cleared when the reply
            // arrives, whether it succeeded or failed.
            if(!locked)
            {
                God.GetService<PackagesService>().Composite(body,CompositeCallback);
                locked = true;
            }
        }
        else
        {
            // Plain composite first checks each direct cost and shows a tip for the first
            // unsatisfied one only, without sending a request.
            bool canCompose = true;
            foreach(DemandResult demand in curEquip.GetCompositedCosts())
            {
                if(!demand.IsSatisfy())
                {
                    MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this,TipBoxArgs.Create(demand.GetItemModel().Name + "不足",1.5f));
                    canCompose = false;
                    break;
                }
            }
            if(canCompose)
            {
                GoodsCompositeOrderListDTO body = new GoodsCompositeOrderListDTO();
                GoodsCompositeOrderDTO everyOne = new GoodsCompositeOrderDTO();
                everyOne.goodsID = curEquip.ItemID;
                everyOne.compositeNumber = 1;
                body.goodsList = new List<GoodsCompositeOrderDTO>(){everyOne};
                if(!locked)
                {
                    locked = true;
                    God.GetService<PackagesService>().Composite(body,CompositeCallback);
                }
            }
        }
	}

    /// <summary>
    /// Reached through SendMessageUpwards from ChipPathItemController just before a campaign opens.
    /// </summary>
    public void PathItemClickHandler()
    {
        closed = false;
    }

    /// <summary>
    /// A GoodsModel comes from a stack row, and a DemandResult comes from a material row.
    /// </summary>
    public void ClickItemHandler(object param)
    {
        if(param is GoodsModel)
        {
            GoodsModel model = (GoodsModel)param;
            // Clicking the current item does nothing.
            if(model.ItemID != curEquip.ItemID)
            {
                curEquip = model;
                int index = 0;
                for(int i = 0; i < equipList.Count; i++)
                {
                    if(curEquip == equipList[i])
                    {
                        index = i;
                    }
                }
                // Removes every entry after the clicked one. With [A, B, C] and a click on A
                // (index 0), the loop runs from 2 down to 1 and leaves [A]. Matching is by
                // reference, so a model not found in the list leaves index at 0 and cuts the stack
                // to its first entry.
                for(int i = equipList.Count - index - 1; i > 0; i--)
                {
                    equipList.Remove(equipList[equipList.Count - 1]);
                }
                changed = true;
            }
        }
        else 
        {
            God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK,false);
            DemandResult result = (DemandResult)param;
            // A material that differs from the current item is pushed and becomes curEquip.
            if(result.GetItemID() != curEquip.ItemID)
            {
                curEquip = result.GetItemModel<GoodsModel>();
                equipList.Add(curEquip);
                changed = true;
            }
        }
    }
	

	/////////////////////////////////
	#endregion
	/////////////////////////////////
	
	/////////////////////////////////
	#region callback functions
	/////////////////////////////////

	private void CompositeCallback(GodResponse response)
	{
		// The lock is released for every reply, failed or not. Success also notifies the fighter
		// owner, shows a tip and starts DoShow.
		locked = false;
		if(response.Succeed)
		{
            God.AudioManager.PlayAudio(GodAudioName.PACKAGE_COMPOSE,false);
			FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Trigger(DomainUtil.FighterOwner,null);
			MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this,TipBoxArgs.Create("合成成功",1.5f));
			animeID = God.RunFiber(DoShow,0);
			locked = false;
		}
	}
	
	/// <summary>
	/// Runs as a God fiber whose id is kept in animeID.
	/// </summary>
	private IEnumerator DoShow()
	{
		yield return null;
		// After one step, and only when deeper than the root, the view pops back to the parent
		// recipe if curEquip's costs are no longer all met. A fully met recipe keeps curEquip
		// shown.
		if(equipList.Count > 1)
		{
			bool temp = true;
			foreach(DemandResult result in curEquip.GetCompositedCosts())
			{
				if(!result.IsSatisfy())
				{
					temp = false;
					break;
				}
			}
			if(!temp)
			{
				equipList.Remove(equipList[equipList.Count - 1]);
				curEquip = equipList[equipList.Count - 1];
				changed = true;
			}
		}
	}
	
	/////////////////////////////////
	#endregion
	/////////////////////////////////

    private bool CanOneKeyComposite()
    {
        // True only when SatisfyComposited reports true and at least one direct cost is still
        // unmet. If every direct cost is already in hand, the plain composite label is used
        // instead.
        if(curEquip.SatisfyComposited())
        {
            foreach(DemandResult result in curEquip.GetCompositedCosts())
            {
                if(!result.IsSatisfy())
                {
                    return true;
                }
            }
        }
        return false;
    }
    
    /// <summary>
    /// Recursive expansion: the model first, then for each unmet goods cost, one expansion per
    /// missing unit from GetCurrentValue up to GetExpectValue. If A needs 3 B with 1 held, and B
    /// needs 2 C with 0 held, the result is [A, B, C, C, B, C, C].
    /// </summary>
    private List<GoodsModel> GetNeedCompositeList(GoodsModel model)
    {
        List<GoodsModel> result = new List<GoodsModel>();
        result.Add(model);
        if(model.CanBeComposited())
        {
            foreach(DemandResult demand in model.GetCompositedGoodsCosts())
            {
                if(!demand.IsSatisfy())
                {
                    for(int i = demand .GetCurrentValue(); i < demand.GetExpectValue();i++)
                    {
                        result.AddRange(GetNeedCompositeList(demand.GetItemModel<GoodsModel>()));
                    }
                }
            }
        }
        return result;
    }
}




/// <summary>
/// One experience-goods row: the icon is set when the item changes, and quality frame, name and
/// count are drawn on the next Update.
/// </summary>
public class ExpGoodsItemController:MonoBehaviour
{
	public GameObject bg;
	public GameObject icon;
	public GameObject nameLabel;
	public GameObject numLabel;
	private Goods goods;
	private bool changed;
	
	void Start () {
	}
	
	void Update ()
	{
		if(changed)
		{
			bg.GetComponent<UISprite>().spriteName = "equip_" + Enums.GetName(goods.GetGoodsQuality()).ToLower();
			GodUnityUtil.SetLabelText(nameLabel,goods.GetModel().Name,Qualitys.GetGodColor(goods.GetGoodsQuality()),UILabel.Effect.Shadow);
			GodUnityUtil.SetLabelText(numLabel,goods.Number.ToString(),UILabel.Effect.Shadow);
			changed = false;
		}
	}
	
	
	/////////////////////////////////
	#region public interface
	/////////////////////////////////
	
	public void UpdateByData(Goods goods)
	{
		if(this.goods == null || this.goods.ItemID != goods.ItemID)
		{
			UISprite sprite = icon.GetComponent<UISprite>();
			sprite = God.IconManager.GetUIIcon(sprite,goods.ItemID);
		}
		this.goods = goods;
		changed = true;
	}
	
	/////////////////////////////////
	#endregion
	/////////////////////////////////

	void OnClick()
	{
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK,false);
		// A click hands the stored goods to FighterUpgradeManager, so the row must have been
		// filled by UpdateByData first.
		FighterUpgradeManager.GetInstance().UseExpGoods(goods);
	}	
}
