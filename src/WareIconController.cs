/*
 * Renders one ware slot icon from either a FighterWare (a fighter's slot) or a WareInfo (a single
 * ware), redrawing in Update after either is set. For a FighterWare the redraw picks among worn,
 * locked by level, equippable, composable and empty states. It sets the overlay markers,
 * description and chip count for that state. LoadIcon then chooses the sprite, the star row and a
 * frame based on quality. ResetIcon clears the slot to an empty white frame without touching
 * either property.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.package;
using bralania.core;
using bralania.god.ware;

class WareIconController : MonoBehaviour 
{
	public GameObject icon;
	public GameObject starGrid;
    public GameObject star;
	public GameObject bg;                 // 背景框
	public GameObject descLabel;
	public GameObject greenAdd;           // 绿+
	public GameObject yellowAdd;          // 黄+
	public GameObject greyAdd;            // 灰色+
	public GameObject strengthenLevel;    // 强化等级
	public GameObject levelLabel;         // 强化等级
	public GameObject effect;		      // 特效
	public GameObject qualityIcon;        // 品质
	public GameObject selectIcon;		  // 选中图标
	public GameObject chipNumLabel;		  // 碎片数量
	public GameObject openLevelContainer; // 未开启容器
	public GameObject openLevelLabel;	  // 未开启
	/// <summary>
	/// Raised by either property setter and consumed once per Update.
	/// </summary>
	private bool isChanged;
	private FighterWare fighterWare;
	private WareInfo wareInfo;
	private List<GameObject> starList;
	private UIGrid uiGrid;
	
	
	private UISprite iconUIS;
	private UISprite bgUIS;
	private UIEffectController uiEffCon;
	
	private UISprite qualityIconUIS;
	/// <summary>
	/// Icon object placed under icon when LoadIcon is asked for the common-star form; it is kept so
	/// the next such load can return it through God.AS.Back.
	/// </summary>
	private GameObject ic;
	
	void Start () 
	{
		uiGrid = starGrid.GetComponent<UIGrid>();
		bgUIS = bg.GetComponent<UISprite>();
		// The effect object is optional; Unity's boolean test on the object skips it when it is
		// unassigned or destroyed.
		if(effect)
		{
			uiEffCon = effect.GetComponent<UIEffectController>();
		}
	}
	
	void Update () 
	{
		if(isChanged)
		{	
			isChanged = false;
			// All markers are hidden first so that only the branch matching the current state
			// turns one back on.
			if(greenAdd != null)
			{
				greenAdd.SetActive(false);
			}
			if(yellowAdd != null)
			{
				yellowAdd.SetActive(false);
			}
			if(greyAdd != null)
			{
				greyAdd.SetActive(false);
			}
			if(openLevelContainer != null)
			{
				openLevelContainer.SetActive(false);
			}
			
			if(iconUIS == null)
			{
				iconUIS = icon.GetComponent<UISprite>();
			}
			
			if(chipNumLabel != null)
			{
				GodUnityUtil.SetLabelText(chipNumLabel, string.Empty, UILabel.Effect.Shadow);
			}
			
			if(FighterWare != null)
			{
				string str = string.Empty;
				if(strengthenLevel != null)
				{
					strengthenLevel.SetActive(FighterWare.IsWear());
				}
				
				if(FighterWare.IsWear())
				{
					// A worn ware uses the goods ID for its current star, so the picture follows
					// the star level.
					LoadIcon(FighterWare.WareModel.GetWareGoodsID(FighterWare.Ware.Star), FighterWare.Ware.Star);
					GodUnityUtil.SetLabelText(levelLabel, FighterWare.Ware.StrLevel.ToString(), GodColor.WHITE, UILabel.Effect.Shadow);
				}
				else if(!FighterWare.CanWear)
				{
					if(openLevelContainer != null)
					{
						openLevelContainer.SetActive(true);
					}
					if(openLevelLabel != null)
					{
						// The unlock level comes from GetWareUsedLevel(1) and is shown in light
						// gold; the icon is the max-star ware drawn with zero stars.
						GodUnityUtil.SetLabelText(openLevelLabel, GodUnityUtil.GetAndSetColorStr(string.Format("{0}级\n开启", FighterWare.GetWareUsedLevel(1)), GodColor.LIGHT_GOLD), UILabel.Effect.Shadow);
					}
					LoadIcon(FighterWare.GetMaxStarLevelWare().GetModel().ItemID, 0);
				}
				else
				{
					if(greenAdd != null)
					{
						greenAdd.SetActive(FighterWare.HasWareWear());
					}
					
					// When a ware is available to equip, the green marker and the max-star icon
					// are shown, and the yellow and grey markers stay off.
					if(FighterWare.HasWareWear())
					{
						str = GodUnityUtil.GetAndSetColorStr("可装备", GodColor.GREEN);
						LoadIcon(FighterWare.GetMaxStarLevelWare().GetModel().ItemID, 0);
						if(yellowAdd != null)
						{
							yellowAdd.SetActive(false);
						}
						if(greyAdd != null)
						{
							greyAdd.SetActive(false);
						}
					}
					else
					{
						if(yellowAdd != null)
						{
							yellowAdd.SetActive(FighterWare.CanComposited());
						}
						if(greyAdd != null)
						{
							greyAdd.SetActive(FighterWare.NotWear());
						}
						// Otherwise the one-star goods image is shown; the yellow marker follows
						// CanComposited and the grey one follows NotWear.
						LoadIcon(FighterWare.WareModel.GetWareOneStarLevelGoodsID(), 0);
						
						if(FighterWare.NotWear())
						{
							str = GodUnityUtil.GetAndSetColorStr("无装备", GodColor.WHITE); ;
							if(chipNumLabel != null)
							{
								// The count comes from the first CHIP get-way of the final ware:
								// chips held of that goods (0 if none are held) over the required
								// Value, for example 12/50. The final ware must list at least one
								// CHIP get-way.
								WareInfo wareInfo = FighterWare.GetFinalWareInfo();
								List<GetWay> getWayList = wareInfo.GetWareModel().GetWareGetWayList(WareGetWay.CHIP);
								int goodsId = getWayList[0].ChipGoodsItemID;
								int totalNum = Convert.ToInt32(getWayList[0].Value);
								GoodsModel goodsModel = DomainUtil.ItemModelOwner.GetModel<GoodsModel>(goodsId);
								int price = 0;
								if(DomainUtil.GoodsOwner.HasGoods(goodsId))
								{
									price = DomainUtil.GoodsOwner.GetGoodsByID(goodsId).Number;
								}
								GodUnityUtil.SetLabelText(chipNumLabel, price + "/" + totalNum, GodColor.YELLOW, UILabel.Effect.Shadow);
							}
						}
						
						// Checked after NotWear, so the composable text replaces the empty-slot
						// text when both apply.
						if(FighterWare.CanComposited())
						{
							str = GodUnityUtil.GetAndSetColorStr("可合成", GodColor.ORANGE); ;
						}
					}
				}
				if(descLabel != null)
				{
					GodUnityUtil.SetLabelText(descLabel, str, UILabel.Effect.Shadow);
				}
			}
			// Runs after the FighterWare branch, so when both properties are set the WareInfo icon
			// and level are what remain on screen.
			if(WareInfo != null)
			{
				LoadIcon(WareInfo.GetModel().ItemID, WareInfo.Star);
				GodUnityUtil.SetLabelText(levelLabel, WareInfo.StrengthLv.ToString(), GodColor.WHITE, UILabel.Effect.Shadow);
			}
		}
	}

	public void ShowSelect(bool b)
	{
		if(selectIcon != null)
		{
			selectIcon.SetActive(b);
		}
	}
	
	private void ShowStar(int starNum)
	{
		starList = GodUnityUtil.GetShowGameObjectList(star, starNum, starList, starGrid, false);
		uiGrid.Reposition();
	}
	
	/// <summary>
	/// With isShowCommonStar, the previous icon object is returned and a new one sized to the icon
	/// widget is created and parented. Otherwise the existing sprite is reloaded and the star row
	/// is set. Every call in this class uses the default false.
	/// </summary>
	private void LoadIcon(int itemID, int star, bool isShowCommonStar = false)
	{
		if(isShowCommonStar)
		{
			if(ic != null)
			{
				God.AS.Back(ic);
			}
			UIWidget UIW = icon.GetComponent<UIWidget>();
			ic = God.IconManager.GetUIIcon(itemID, UIW.width, UIW.height, UIW.depth);
			GodUnityUtil.AddChildAndReset(ic, icon);
		}
		else
		{
			iconUIS = God.IconManager.GetUIIcon(iconUIS, itemID);
			ShowStar(star);
		}
		// Unworn FighterWare: plain white frame, icon tinted black, and the quality badge hidden.
		if(FighterWare != null && !FighterWare.IsWear())
		{
			bgUIS.spriteName = "equip_white";
			iconUIS.color = GodColors.GetColor(GodColor.BLACK);
			
			qualityIcon.SetActive(false);
		}
		else
		{
			// Quality falls back to WHITE when neither property is set.
			FighterQuality fighterQuality = FighterQuality.WHITE;
			if(FighterWare != null)
			{
				fighterQuality = FighterWare.Ware.Quality;
			}
			else if(WareInfo != null)
			{
				fighterQuality = WareInfo.Quality;;
			}
			string fighterQualityStr = fighterQuality.GetName().ToLower();
			
			// The six base qualities map straight to a frame sprite with no badge. Any other
			// quality name is split at its first underscore: the frame uses the part before it and
			// the badge is shown. A name with no underscore makes IndexOf return -1 and Substring
			// throw.
			if(fighterQuality == FighterQuality.WHITE || fighterQuality == FighterQuality.GREEN || fighterQuality == FighterQuality.BLUE
				|| fighterQuality == FighterQuality.PURPLE || fighterQuality == FighterQuality.ORANGE || fighterQuality == FighterQuality.GOLD)
			{
				bgUIS.spriteName = "fighter_" + fighterQualityStr;
				qualityIcon.SetActive(false);
			}
			else
			{
				bgUIS.spriteName = "fighter_" + fighterQualityStr.Substring(0, fighterQualityStr.IndexOf("_"));
				qualityIcon.SetActive(true);
			}
			
			
			if(qualityIconUIS == null)
			{
				qualityIconUIS = qualityIcon.GetComponent<UISprite>();
			}
			// The badge sprite uses the full lower-cased quality name, suffix included.
			qualityIconUIS.spriteName = "fighter_"+fighterQualityStr;
			iconUIS.color = GodColors.GetColor(GodColor.WHITE);
		}
	}
	
	/// <summary>
	/// Each cached component is looked up if missing, so this can run before Start. It clears the
	/// sprite, stars, level, frame, badge, selection and chip count, but leaves fighterWare and
	/// wareInfo in place.
	/// </summary>
	public void ResetIcon()
	{
		if(iconUIS == null)
		{
			iconUIS = icon.GetComponent<UISprite>();
		}
		iconUIS.spriteName = string.Empty;
		if(uiGrid == null)
		{
			uiGrid = starGrid.GetComponent<UIGrid>();
		}
		ShowStar(0);
		if(strengthenLevel != null)
		{
			strengthenLevel.SetActive(false);
		}
		
		if(bgUIS == null)
		{
			bgUIS = bg.GetComponent<UISprite>();
		}
		if(bg != null)
		{
			bgUIS.spriteName = "equip_white";
		}
		
		qualityIcon.SetActive(false);
		ShowSelect(false);
		
		if(chipNumLabel != null)
		{
			GodUnityUtil.SetLabelText(chipNumLabel, string.Empty, UILabel.Effect.Shadow);
		}
	}
	
	/// <summary>
	/// Plays the effect only when an effect object is assigned, using the controller fetched in
	/// Start.
	/// </summary>
	public void ShowEffect()
	{
		if(effect)
		{
			uiEffCon.Show(false);
		}
	}
	
	/// <summary>
	/// Both setters only store the value and flag a redraw; nothing is drawn until the next Update.
	/// </summary>
	public FighterWare FighterWare
	{
		set
		{
			this.fighterWare = value;
			isChanged = true;
		}
		get
		{
			return this.fighterWare;
		}
	}
	
	public WareInfo WareInfo
	{
		set
		{
			this.wareInfo = value;
			isChanged = true;
		}
		get
		{
			return this.wareInfo;
		}
	}
	
}
