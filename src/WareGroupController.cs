/*
 * Lays out a fighter's ware slots for either the advance screen (IsEnchanting) or the star-up
 * screen. Setting Fighter flags a redraw. Update then writes the screen's title and explanation
 * text and creates as many icon objects as the fighter has wares. It binds each ware to the slot
 * fixed for its WareType and wires clicks so that a worn ware raises onClickWareEquip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.core;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.ware;

class WareGroupController : MonoBehaviour 
{
	public GameObject DescTitleLabel;
	public GameObject ExplainLabel;
	public GameObject grid;
	public GameObject wareIcon;
	/// <summary>
	/// Read only during a redraw, so it must be set before or together with Fighter; changing it
	/// alone does not refresh the text.
	/// </summary>
	public bool IsEnchanting
	{
		set;
		get;
	}
	private List<GameObject> wareItemList;
	private Fighter fighter;
	private bool isChanged;
	private UIGrid uiGrid;
	void Start () 
	{
		uiGrid = grid.GetComponent<UIGrid>();
	}
	
	void Update () 
	{
		if(isChanged)
		{
			isChanged = false;
			if(IsEnchanting)
			{
				GodUnityUtil.SetLabelText(DescTitleLabel, "请选择需要进阶的神器", GodColor.WHITE, UILabel.Effect.Shadow);
				GodUnityUtil.SetLabelText(ExplainLabel, "说明：\n1、多余的装备和材料可用于神器进阶\n2、进阶后神器属性将大幅提升\n3、进阶等级上限与主角等级有关", UILabel.Effect.Shadow);
			}
			else
			{
				GodUnityUtil.SetLabelText(DescTitleLabel, "请选择需要升星的神器", GodColor.WHITE, UILabel.Effect.Shadow);
				GodUnityUtil.SetLabelText(ExplainLabel, "说明：\n1、多余的神器及碎片可用于同一类神器升星\n2、神器升星后可提升强化成长\n3、神器最高可升星至5星", UILabel.Effect.Shadow);
			}
			
			
			wareItemList = GodUnityUtil.GetShowGameObjectList(wareIcon, this.fighter.GetWareList().Count, wareItemList, grid, false);
			uiGrid.Reposition();
			// Slot positions are fixed by type, from index 0 for CROWN through 5 for RING;
			// building this map needs at least six icon objects, so the fighter must have at least
			// six wares.
			Dictionary<WareType, GameObject> dict = new Dictionary<WareType, GameObject>() {
				 {WareType.CROWN , wareItemList[0]},
				 {WareType.CLOAK , wareItemList[1]},
				 {WareType.ARMOUR , wareItemList[2]},
				 {WareType.BOOTS , wareItemList[3]},
				 {WareType.WEAPON , wareItemList[4]},
				 {WareType.RING , wareItemList[5]},
    		};
			foreach(FighterWare fighterWare in this.fighter.GetWareList())
			{
				// Each ware goes to the slot of its type, not to its list position; two wares of
				// the same type would both write to one slot.
				WareIconController wareIconController = dict[fighterWare.WareModel.GetWareType()].GetComponent<WareIconController>();
				
				wareIconController.FighterWare = fighterWare;
				
				UIEventListener.Get(dict[fighterWare.WareModel.GetWareType()]).onClick = OnClickEquipHandler;
			}
		}
	}
	
	public Fighter Fighter
	{
		set
		{
			this.fighter = value;
			isChanged = true;
		}
		get
		{
			return this.fighter;
		}
	}
	
	private void OnClickEquipHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
		WareIconController wareIconController = obj.GetComponent<WareIconController>();
		FighterWare fighterWare = wareIconController.FighterWare;
		
		// Clicks on slots with no worn ware do nothing beyond the click sound.
		if(fighterWare.IsWear()) 
		{
			God.Context.GetWareEvents().onClickWareEquip.Trigger(this, ClickWareEquipEventArgs.Create(fighterWare));
		}
	}
	
}
