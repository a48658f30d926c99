/*
 * Drives one item slot. It loads an icon sized to its container and picks a quality-coloured
 * background, and it can also show stars, a count, a full-stack marker, a level lock, selection, a
 * tick, add and remove buttons, a name and an animated effect. SetIcon records ItemID last, and
 * the Model property, SetNum's full check and both button handlers read that ID, so SetIcon must
 * run before them. Most optional parts are null-checked, so a prefab can leave out pieces it does
 * not use. The add and remove buttons report the clicked ID through package events and change
 * nothing here.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.package;
using bralania.god.fighter;

//包裹的物品ICON
class PackageIconController : MonoBehaviour
{
  //图标的容器
  public GameObject iconContainer;
  public GameObject bg;
  //数量的label
  public GameObject numLabel;
  public GameObject tick;
  public GameObject add;
  public GameObject sub;

  /// <summary>
  /// 限制等级 
  /// </summary>
  public GameObject limit;
  public GameObject limitLevel;

  /// <summary>
  /// 名称Label
  /// </summary>
  public GameObject nameLabel;

  public GameObject numContainer;

  public GameObject numBg;

  public GameObject select;

  public GameObject redPoint;

  public GameObject full;

  #region 星星的相关属性
  public GameObject star;
  public GameObject starGrid;
  public UIGrid starUIGrid;
  #endregion

  /// <summary>
  /// 1.图标
  /// </summary>
  private GameObject icon;

  /// <summary>
  /// 物品ID
  /// </summary>
  public int ItemID { private set; get; }

  private List<GameObject> starList;

  public GameObject effect;
  /// <summary>
  /// Original effect sprite size, captured on the first ShowEffect call while still zero, so later
  /// calls scale from it and not from an already scaled size.
  /// </summary>
  private int effectWidth = 0;
  private int effectHeight = 0;

  /// <summary>
  /// 显示限制等级
  /// </summary>
  public void ShowLimitLevel(int level, bool boolen = false)
  {
    // Without the limit object, nothing changes, not even the tint.
    if (limit != null)
    {
      limit.SetActive(boolen);
      if (limitLevel != null)
      {
        GodUnityUtil.SetLabelText(limitLevel, level + "级", GodColor.RED, UILabel.Effect.Shadow);
      }
      // A locked slot tints both the icon and the background black; otherwise both go back to
      // white.
      if (boolen)
      {
        God.IconManager.ChangeIconColor(icon, GodColors.GetColor(GodColor.BLACK));
        bg.GetComponent<UISprite>().color = (GodColors.GetColor(GodColor.BLACK));
      }
      else
      {
        God.IconManager.ChangeIconColor(icon, GodColors.GetColor(GodColor.WHITE));
        bg.GetComponent<UISprite>().color = (GodColors.GetColor(GodColor.WHITE));
      }
    }
  }
  /// <summary>
  /// 显示选中
  /// </summary>
  public void ShowSelect(bool isShow)
  {
    if (select != null)
    {
      select.SetActive(isShow);
    }
  }

  public void ResetTipIcon()
  {
    ShowTick(false);
    ShowAdd(false);
    ShowSub(false);
  }
  /// <summary>
  /// 显示处理完毕勾勾
  /// </summary>
  public void ShowTick(bool boolen)
  {
    if (tick != null)
    {
      tick.SetActive(boolen);
    }
  }
  /// <summary>
  /// 显示添加
  /// </summary>
  public void ShowAdd(bool boolen)
  {
    if (add != null)
    {
      // The collider and visibility follow the flag. The handler is assigned with =, so repeated
      // calls replace it rather than stack.
      add.GetComponent<BoxCollider>().enabled = boolen;
      add.SetActive(boolen);
      if (boolen)
        UIEventListener.Get(add).onClick = OnClickAddBtnHandler;
    }
  }



  /// <summary>
  /// 显示减少
  /// </summary>
  public void ShowSub(bool boolen)
  {
    if (sub)
    {
      sub.GetComponent<BoxCollider>().enabled = boolen;
      sub.SetActive(boolen);
      if (boolen)
        UIEventListener.Get(sub).onClick = OnClickSubBtnHandler;
    }
  }
  private void OnClickAddBtnHandler(GameObject obj)
  {
    God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_CLICK);
    // Reports this slot's ItemID to package event listeners; the count is not changed here.
    PackageEventsEX.GetPackageEvents(God.Context).onIconAdd.Trigger(this,
                                   SelectGoodsEventArgs.Create(ItemID));
  }

  private void OnClickSubBtnHandler(GameObject obj)
  {
    God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_CLICK);

    PackageEventsEX.GetPackageEvents(God.Context).onRemoveSellGoods.Trigger(this,
                                  SelectGoodsEventArgs.Create(ItemID));
  }

  /// <summary>
  /// 获得物品模型根据物品ID
  /// </summary>
  private GoodsModel Model
  {
    get { return DomainUtil.GetModel<GoodsModel>(ItemID); }
  }
	
  /// <summary>
  /// 设置数量
  /// </summary>
  public void SetNum(string num, GodColor color=GodColor.WHITE)
  {
    if (numContainer != null)
    {
      // An empty string hides the whole count area, though the label text is still set.
      numContainer.SetActive(num != string.Empty);
    }
    if (numLabel != null)
    {
      GodUnityUtil.SetLabelText(numLabel, num, color,UILabel.Effect.Shadow);
      if (null != numBg)
      {
        God.RunFiber(DelayUpdate(numLabel, numBg), 0);
      }
    }
    if (full != null)
    {
      int count;
      // The full marker shows only for numeric text that reaches the model's OverlapNumber. With
      // 99 there, "99" shows it, while "98" or "" hide it. When parsing fails, the model is not
      // read.
      full.SetActive(int.TryParse(num, out count) && count >= Model.OverlapNumber);
    }
  }
  IEnumerator DelayUpdate(GameObject numLabel, GameObject numBg) 
  {
    yield return null;
    int numLabelWid = numLabel.GetComponent<UILabel>().width;
    int numBgWid = numBg.GetComponent<UISprite>().width;
    // The background is made 8 wider than the label, so a 40-wide label gives a 48-wide
    // background.
    numBg.GetComponent<UISprite>().width = numLabelWid + 8;
  }

  /// <summary>
  /// 设置ICON
  /// </summary>
  /// <param name="itemID">物品ID</param>
  /// <param name="scale">缩放比例</param>
  public void SetIcon(int itemID, float scale=1)
  {
    //清空ICON
    if (icon != null)
    {
      // The previous icon is passed to God.AS.Back before a new one is created.
      God.AS.Back(icon);
    }

    // The new icon takes the container widget's width, height and depth.
    UIWidget widget = iconContainer.GetComponent<UIWidget>();
    //获得物品ICON
    this.icon = God.IconManager.GetUIIcon(itemID,widget.width,widget.height,widget.depth);
    GodUnityUtil.AddChildAndReset(icon, iconContainer);

    icon.transform.localScale = new Vector3(scale, scale, scale);
    if (effect)
    {
      effect.SetActive(false);
    }
    //根据物品的品阶来设置Bg
    if (bg != null)
    {
      ItemModel m = DomainUtil.ItemModelOwner.GetModel(itemID);
      if (m is GoodsModel)
      {
        GoodsModel goodsModel = (GoodsModel)m;
        if (redPoint != null)
        {
          bool isTrue = false;
          // Only EQUIP and WARE goods can light the red point. It lights if any owned fighter in
          // the alias list passes EquipSatisfy for this item, and the loop stops at the first one
          // that does.
          if (goodsModel.GetGoodsType() == GoodsType.EQUIP || goodsModel.GetGoodsType() == GoodsType.WARE)
          {
            ItemModelOwner itemOwner = DomainUtil.ItemModelOwner;
            FighterOwner fighterOwner = DomainUtil.FighterOwner;
            foreach (string fighterAliasHash in goodsModel.GetFighterAliasHashList())
            {
              int fighterId = itemOwner.GetModel(fighterAliasHash).ItemID;
              if (fighterOwner.HasFighter(fighterId))
              {
                Fighter fighter = fighterOwner.GetFighter(fighterId);
                isTrue = fighter.EquipSatisfy(itemID);
                if (isTrue)
                {
                  break;
                }
              }
            }
          }
          redPoint.SetActive(isTrue);
        }
        // Goods backgrounds are named "equip_" plus the lowercased quality name, and goods never
        // show stars.
        bg.GetComponent<UISprite>().spriteName = "equip_" + goodsModel.GetQuality().GetName().ToLower();
        if (starGrid != null)
        {
          starGrid.SetActive(false);
        }
      }
      else
      {
        // Non-goods start with the white background. GENERAL and TOTEM switch to purple and show
        // InitStar stars, RESOURCES use their own quality, and other types keep white.
        bg.GetComponent<UISprite>().spriteName = "equip_" + Quality.WHITE.GetName().ToLower();
        if (m.ItemType == GodItemType.GENERAL || m.ItemType == GodItemType.TOTEM)
        {
          //显示星星处理
          if (starGrid != null)
          {
            FighterModel fighterModel = (FighterModel)m;
            int star = fighterModel.InitStar;
            // Builds the star list from the template and the previous list for InitStar stars,
            // then Reposition lays them out.
            this.starList = GodUnityUtil.GetShowGameObjectList(this.star, star, this.starList, this.starGrid);
            this.starUIGrid.Reposition();
            starGrid.SetActive(true);
          }
          bg.GetComponent<UISprite>().spriteName = "equip_" + Quality.PURPLE.GetName().ToLower();
        }
        else if (m.ItemType == GodItemType.RESOURCES)
        {
          bg.GetComponent<UISprite>().spriteName = "equip_" + ((ResourceModel)m).Quality.GetName().ToLower();
        }
      }
      bg.transform.localScale = new Vector3(scale, scale, scale);
    }
    ItemID = itemID;
  }


  /// <summary>
  /// 显示特效
  /// </summary>
  public void ShowEffect(string effectName)
  {
    if (effect != null)
    {
      UISprite effectSprite = effect.GetComponent<UISprite>();
      if (effectWidth == 0 || effectHeight == 0)
      {
        effectWidth = effectSprite.width;
        effectHeight = effectSprite.height;
      }
      effect.SetActive(true);
      UISprite bgSprite = bg.GetComponent<UISprite>();
      // The effect size follows the background, relative to 125. For example, a 150-wide effect on
      // a 100-wide background becomes 150 * 100 / 125 = 120 wide, using integer arithmetic.
      effectSprite.width = effectWidth * bgSprite.width / 125;
      effectSprite.height = effectHeight * bgSprite.height / 125;
      GodUISpriteAnimation animation = effect.GetComponent<GodUISpriteAnimation>();
      animation.namePrefix = effectName;
      animation.framesPerSecond = 12;
    }
  }

  /// <summary>
  /// 设置ICON
  /// </summary>
  public void SetIcon(bralania.god.basal.Award award, float scale = 1)
  {
    SetIcon(award.ItemID,scale);
    SetName(award.Name);

    // The name is first set in white; for goods, it is set again in the goods' quality colour.
    if (award.IsGoods)
    {
      SetName(award.Name,
  DomainUtil.ItemModelOwner.GetModel<GoodsModel>(award.ItemID).GetQuality());
    }
  }


  /// <summary>
  /// Does nothing when the slot has no name label. The quality picks the text colour and defaults
  /// to white.
  /// </summary>
  private void SetName(string name,Quality quality=Quality.WHITE)
  {
    if (nameLabel != null)
    {
        GodUnityUtil.SetLabelText(nameLabel, name,
             Qualitys.GetGodColor(quality), 
             UILabel.Effect.Shadow);
    }
  }
}
