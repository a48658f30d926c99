/*
 * Shows one reward slot: its icon, its quality frame, its name and its count. UpdateByData stores
 * the award, shows or loads the background effect, and sets a dirty flag. On the next Update the
 * icon, frame and labels are rebuilt from the stored award. For equipment or ware goods, a red
 * point shows whether the first owned fighter listed for the item can equip it. Clicking the slot
 * opens a tooltip for the award's item.
 */
using System;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.package;
using UnityEngine;
using bralania.god.fighter;

/// <summary>
/// 宝箱奖励项控制器
/// 显示奖励的图标、名称和数量
/// </summary>
public class BoxAwardItemController : MonoBehaviour
{
    /// <summary>
    /// 背景
    /// </summary>
    public GameObject bg;
    /// <summary>
    /// icon
    /// </summary>
    public GameObject iconContainer;
    /// <summary>
    /// 数量
    /// </summary>
    public GameObject numLabel;
    /// <summary>
    /// 名称
    /// </summary>
    public GameObject nameLabel;
    /// <summary>
    /// 可装备
    /// </summary>
    public GameObject redPoint;
    /// <summary>
    /// icon
    /// </summary>
    private GameObject icon;
    /// <summary>
    /// 特效
    /// </summary>
    private GameObject effect;

    /// <summary>
    /// Dirty flag: UpdateByData sets it and the end of Update clears it, so the visuals are rebuilt
    /// once per data change instead of every frame.
    /// </summary>
    private bool changed;
    /// <summary>
    /// 奖励
    /// </summary>
    private Award award;

    /// <summary>
    /// 更新界面
    /// </summary>
    private void Update()
    {
        if (changed)
        {
            string qualityName = string.Empty;

            // For goods, the quality sets both the frame sprite suffix and the name colour. Any
            // other award falls back to white.
            GodColor nameColor;
            if (award.IsGoods)
            {
                GoodsModel model = award.GetModel<GoodsModel>();
                Quality quality = model.GetQuality();

                // The quality enum name in lower case becomes the suffix of the "equip_"
                // background sprite below.
                qualityName = Enums.GetName(quality).ToLower();
                nameColor = Qualitys.GetGodColor(quality);
                if (redPoint != null)
				{
                    if (model.GetGoodsType() == GoodsType.EQUIP || model.GetGoodsType() == GoodsType.WARE)
					{
						ItemModelOwner ownner = DomainUtil.ItemModelOwner;
						FighterOwner fighterOwner = DomainUtil.FighterOwner;
						
						// Stops at the first listed fighter the player owns. If none is owned,
						// redPoint keeps whatever active state it had before.
						foreach (String alias in model.GetFighterAliasHashList())
						{
							int ItemID = ownner.GetModel(alias).ItemID;
							if (fighterOwner.HasFighter(ItemID))
							{
								Fighter fighter = fighterOwner.GetFighter(ItemID);
								redPoint.SetActive(fighter.EquipSatisfy(award.ItemID));
								break;
							}
						}
					}
                    else
                    {
                        redPoint.SetActive(false);
                    }
				}
            }
            else
            {
                qualityName = "white";
                nameColor = GodColor.WHITE;
            }

            // Returns the previous icon to the asset system and hides it before requesting a new
            // one, so a reused slot never holds two icons.
            if (icon != null)
            {
                God.AS.Back(icon);
                icon.SetActive(false);
            }

            UIWidget iconBg = iconContainer.GetComponent<UIWidget>();
            // The icon is sized to the container widget and layered at its depth.
            icon = God.IconManager.GetUIIcon(award.ItemID, iconBg.width, iconBg.height, iconBg.depth);
            GodUnityUtil.AddChildAndReset(icon, iconContainer);

            bg.GetComponent<UISprite>().spriteName = "equip_" + qualityName;

            GodUnityUtil.SetLabelText(nameLabel, award.Name, nameColor, UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(numLabel, award.Num.ToString(), UILabel.Effect.Shadow);
            changed = false;
        }
    }

    /// <summary>
    /// 点击回调
    /// </summary>
    private void OnClick()
    {
        bralania.god.common.ToolTipsManager.GetInstance().ShowTips(award.ItemID, "");
    }

    /// <summary>
    /// 更新外观视图
    /// </summary>
    /// <param name="award"></param>
    /// <param name="info"></param>
    public void UpdateByData(Award award, FighterReceiveInfo info)
    {
        this.award = award;

        if (award.IsFighter)
        {
            FighterModel fighterModel = award.GetModel<FighterModel>();
            // A fighter that the receive info marks as already called is replaced by an award of
            // its soul stones. The chip count comes from the fighter's initial star.
            if (info != null && info.ItemID == fighterModel.ItemID && info.Called)
			{
				// 这种情况下，在外部我们需要隐藏掉这个award了，取而代之的魂石
				this.award = new Award(fighterModel.SoulStoneAlias, DomainUtil.FighterOwner.GetFighter2ChipNum(fighterModel.InitStar));
			}
        }

        // Uses this.award, which may be the soul-stone replacement rather than the argument.
        ShowEffect(this.award);

        changed = true;
    }

    /// <summary>
    /// 显示背景特效
    /// </summary>
    /// <param name="award"></param>
    private void ShowEffect(Award award)
    {
        // Hides any existing effect first, so a slot reused for an award without an effect stops
        // showing it.
        if (effect != null)
        {
            effect.SetActive(false);
        }

        if (award.NeedEffect())
        {
            if (effect != null)
            {
                effect.SetActive(true);
            }
            else
            {
                // Loaded asynchronously. LoadEffectCallback keeps the result in effect, so later
                // calls only toggle it.
                God.AS.Load<GameObject>(CommonAssetBundleName.Common, "AwardEffect", LoadEffectCallback);
            }
        }
    }

    /// <summary>
    /// 加载特效回调
    /// </summary>
    /// <param name="obj"></param>
    private void LoadEffectCallback(GameObject obj)
    {
        effect = obj;
        UISprite es = effect.GetComponent<UISprite>();
        UISprite bs = bg.GetComponent<UISprite>();
        // Scales the effect against a 125-unit background in integer math, multiplying first. For
        // example, a 100-wide effect over a 250-wide background becomes 100*250/125 = 200.
        es.width = es.width * bs.width / 125;
        es.height = es.height * bs.height / 125;
        GodUnityUtil.AddChildAndReset(effect, gameObject);
        effect.transform.localPosition = bg.transform.localPosition;
    }
}
