/*
 * Draws one equipment slot. UpdateByData stores the equip, swaps the icon only when the item ID
 * changes, and flags a refresh that Update applies. The refresh sets the quality background, the
 * white or black tint, and a status icon and label. A click, or a CHOOSE_EQUIP guide step naming
 * this item, loads EquipBox, fills it, and raises the pop-box open event with ID 10000, which
 * FighterBoxController handles.
 */
using UnityEngine;
using System.Collections.Generic;
using bralania.core;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.fighter;
using bralania.god.main;

public class FighterEquipItemController : MonoBehaviour {
	
	public GameObject bg;
	public GameObject iconContainer;
	public GameObject infoIcon;
	public GameObject infoLabel;
	public GameObject effect;
	
	private GameObject goodsIcon;
	
	private FighterEquip equip;
	
	//初始化
	private bool changed;
	
	void OnEnable(){
		MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Add(GuideOperateHandler);
	}
	void OnDisable(){
		MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Remove(GuideOperateHandler);
	}

	public void ShowEffect(){
		effect.GetComponent<UIEffectController>().Show(false);
	}
	
	void Update () {
		if(changed){
			changed = false;
			UISprite bgSprite = bg.GetComponent<UISprite>();
			bgSprite.spriteName = "equip_"+Enums.GetName(equip.Model.GetQuality()).ToLower();
			// Equipped items are tinted white and unequipped ones black, for both the background
			// and the goods icon.
			if(equip.Equiped){
				bgSprite.color = Color.white;
				God.IconManager.ChangeIconColor(goodsIcon,Color.white);
			}else{
				bgSprite.color = Color.black;
				God.IconManager.ChangeIconColor(goodsIcon,Color.black);
			}
			
			if(equip.Equiped){
				infoIcon.SetActive(false);
				infoLabel.SetActive(false);
				// Equipped slots stop here, with no status icon or label.
				return;
			}else{
				// The status icon shows when copies are owned or the item can be composited.
				if(equip.Number > 0 || equip.SatisfyComposited()){
					infoIcon.SetActive(true);
				}else{
					infoIcon.SetActive(false);
				}
			}
			
			bgSprite = infoIcon.GetComponent<UISprite>();
			// The status icon is dimmed when the selected fighter's level is below the use level.
			// A use level of 30 with a level 25 fighter turns it black.
			if(equip.Model.GetUseLevel() <= God.GetDomain<FighterOwner>().SelectedFighter.Level){
				bgSprite.color = Color.white;
			}else{
				bgSprite.color = Color.black;
			}
			
			
			infoLabel.SetActive(true);
			// Label priority: owned copies show "can equip" in green if the level allows it,
			// otherwise "not equipped" in white. Next comes "can composite" in orange, and
			// otherwise "obtain" in yellow.
			if(equip.Number > 0){
				if(equip.Model.GetUseLevel() <= God.GetDomain<FighterOwner>().SelectedFighter.Level){
					GodUnityUtil.SetLabelText(infoLabel,"可装备",GodColor.GREEN,UILabel.Effect.Shadow);
				}else{
					GodUnityUtil.SetLabelText(infoLabel,"未装备",GodColor.WHITE,UILabel.Effect.Shadow);
				}
			}else if(equip.SatisfyComposited()){
				GodUnityUtil.SetLabelText(infoLabel,"可合成",GodColor.ORANGE,UILabel.Effect.Shadow);
			}else{
				GodUnityUtil.SetLabelText(infoLabel,"获 取",GodColor.YELLOW,UILabel.Effect.Shadow);
			}
		}
	}
	
	private void OnClick(){
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK,false);
		

		God.AS.Load<GameObject>(FighterAssetBundleName.BASIC,"EquipBox",LoadCallback);
	}
	
	public void UpdateByData(FighterEquip equip){
		if(this.equip == null || this.equip.Model.ItemID != equip.Model.ItemID){
			God.AS.Back(goodsIcon);
			UIWidget iconContainerWidget = iconContainer.GetComponent<UIWidget>();
			goodsIcon = God.IconManager.GetUIIcon(equip.Model.RelateEquipID,iconContainerWidget.width,iconContainerWidget.height,iconContainerWidget.depth);
			GodUnityUtil.AddChildAndReset(goodsIcon,iconContainer);
		}
		this.equip = equip;
		changed = true;
	}
	
	private void LoadCallback(GameObject obj){
		obj.GetComponent<EquipBoxController>().UpdateByData(equip, true);
		MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Trigger(this,new RequestPopBoxOpenArgs(10000,obj));
	}
	
	/******
	 * 事件
	 */
	
	//指引事件
	private void GuideOperateHandler(EventInfo<GuideOperateArgs,object> info){
		if(info.Args.Type == GodOperationType.CHOOSE_EQUIP){
			int itemId = System.Convert.ToInt32(info.Args.Param[0]);
			// Only the slot whose item ID matches the guide's first parameter opens the box.
			if(itemId == equip.Model.ItemID){
				OnClick();
			}
		}
	}
}
