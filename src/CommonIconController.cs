/*
 * Draws a reward slot made of several parts: a quality background, the item icon, an optional
 * count badge, fighter stars, a red point for equipment a held fighter can use, and an optional
 * loaded effect. UpdateData rebuilds the icon and effect only when the item ID changes. It then
 * always refreshes the background, count and depths through SetAward. Once SetListener(true) is
 * called, clicking opens the item's tooltip. ChangeColor tints every visible part, including the
 * children of the fetched icon.
 */
using System.Collections.Generic;
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.package;

internal class CommonIconController : MonoBehaviour
{
    public GameObject bg;
    public GameObject numBg;
    public GameObject numLabel;
    public GameObject typeIcon;
    public GameObject icon;
    public GameObject redPoint;
    public GameObject star;
    public GameObject starGrid;
    public UIGrid starUIGrid;

    private GameObject uiIcon;
    private bool showNum = true;
    private List<GameObject> starList;
    private UISprite starUISprite;
    private GameObject effect;

    private void Awake()
    {
        // typeIcon and star are optional references and are checked before use; numLabel and numBg
        // are used without a check.
        if (typeIcon)
        {
            typeIcon.SetActive(false);
        }
        // ResizeFreely lets the label grow with the number, which SetAward relies on when it sizes
        // the badge from the label bounds.
        numLabel.GetComponent<UILabel>().overflowMethod = UILabel.Overflow.ResizeFreely;
        numLabel.GetComponent<UILabel>().applyGradient = false;
        numLabel.GetComponent<UILabel>().fontSize = 20;
        numBg.GetComponent<UISprite>().height = 23;
        if (star)
        {
            starUISprite = star.GetComponent<UISprite>();
        }
    }

    public Award Award
    {
        get;
        private set;
    }

    public bool ShowNum
    {
        get { return showNum; }
        set { showNum = value; }
    }

    public void SetListener(bool value)
    {
        if (value)
        {
            UIEventListener.Get(gameObject).onClick = ClickHandler;
        }
        else
        {
            UIEventListener.Get(gameObject).onClick = null;
        }
    }

    private void ClickHandler(GameObject obj)
    {
        if (Award != null)
        {
            ToolTipsManager.GetInstance().ShowTips(Award.ItemID);
            God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        }
    }

    public void UpdateData(Award award)
    {
        // The check compares ItemID, so a new count for the same item keeps the current icon and
        // effect, while SetAward still updates the count.
        if (Award == null || !Award.ItemID.Equals(award.ItemID))
        {
            SetIcon(award);
            ShowEffect(award);
        }
        Award = award;

        SetAward();
    }

    private void ShowEffect(Award award)
    {
        // Any existing effect is hidden first and shown again only if the new award needs one, so
        // switching to an award without an effect clears it.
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
                // The loaded object is stored, sized and attached in LoadEffectCallback.
                God.AS.Load<GameObject>(CommonAssetBundleName.Common, "AwardEffect", LoadEffectCallback);
            }
        }
    }

    private void LoadEffectCallback(GameObject obj)
    {
        effect = obj;

        UISprite sprite = effect.GetComponent<UISprite>();
        sprite.pivot = UIWidget.Pivot.TopLeft;
        UISprite s = bg.GetComponent<UISprite>();
        // The effect is scaled by the background size relative to 125. Example: a background 100
        // wide turns an effect 150 wide into 120.
        sprite.width = sprite.width * s.width / 125;
        sprite.height = sprite.height * s.height / 125;
        effect.AddChildAndReset(gameObject);
        effect.transform.localPosition = bg.transform.localPosition;
    }
    private void SetIcon(Award award)
    {
        if (uiIcon != null)
        {
            // The previous icon is handed back before a new one is fetched, so repeated updates do
            // not pile icons up under icon.
            God.AS.Back(uiIcon);
        }
        // The new icon takes the placeholder's width and height and is drawn one depth above the
        // background.
        uiIcon = God.IconManager.GetUIIcon(award.ItemID, icon.GetComponent<UISprite>().width, icon.GetComponent<UISprite>().height, bg.GetComponent<UISprite>().depth + 1);
        uiIcon.AddChildAndReset(icon);
    }

    private void SetAward()
    {
        GoodsModel goodsForBg = null;
        // Stars are hidden for every award and shown again only in the fighter branch below.
        if (starGrid != null)
        {
            starGrid.SetActive(false);
        }
        if (Award.IsResource)
        {
            GodUnityUtil.SetGoodsBg(bg, Award.GetModel<ResourceModel>().Quality);
        }
        else if (Award.IsGoods)
        {
            goodsForBg = Award.GetModel<GoodsModel>();
            GodUnityUtil.SetGoodsBg(bg, goodsForBg);
        }
        else if (Award.IsEquip)
        {
            goodsForBg = Award.GetModel<EquipModel>().GetRelatedModel();
            GodUnityUtil.SetGoodsBg(bg, goodsForBg);
        }else if(Award.IsFighter)
        {
            if(starGrid != null)
            {
                // Stars sit two above the background, over the icon at one above.
                starUISprite.depth = bg.GetComponent<UISprite>().depth + 2;
                FighterModel fighterModel = Award.GetModel<FighterModel>();
                int starNum = fighterModel.InitStar;
                // Makes one star copy per initial star of the fighter model, reusing copies
                // already held in starList.
                starList = GodUnityUtil.GetShowGameObjectList(star,starNum,starList,starGrid);
                starUIGrid.Reposition();
                starGrid.SetActive(true);
            }
            GodUnityUtil.SetGoodsBg(bg, Quality.PURPLE);
        }
        else
        {
            GodUnityUtil.SetGoodsBg(bg, Quality.WHITE);
        }

        numBg.SetActive(CheckShowNum());

        // The badge is placed 5 units right of the label and at the label's height.
        numBg.transform.localPosition = new Vector3(numLabel.transform.localPosition.x + 5, numLabel.transform.localPosition.y);

        if (CheckShowNum())
        {
            GodUnityUtil.SetLabelText(numLabel, Award.Num + "", GodColor.WHITE, UILabel.Effect.Shadow);
        }
        else
        {
            GodUnityUtil.SetLabelText(numLabel, string.Empty, UILabel.Effect.Shadow);
        }

        // The badge width follows the text. Example: a label 30 wide gives a badge 42 wide. When
        // there is no count, the label is empty and the badge is already hidden.
        numBg.GetComponent<UISprite>().width = (int)numLabel.GetComponent<UILabel>().CalculateBounds().size.x + 12;

        // Depths stack background, icon, badge and label in that order, one apart.
        icon.GetComponent<UISprite>().depth = bg.GetComponent<UISprite>().depth + 1;
        numBg.GetComponent<UISprite>().depth = icon.GetComponent<UISprite>().depth + 1;
        numLabel.GetComponent<UILabel>().depth = numBg.GetComponent<UISprite>().depth + 1;
        // The red point changes only for goods or equipment awards; for every other kind it keeps
        // its previous state.
        if (goodsForBg != null && redPoint != null)
        {
            if (goodsForBg.GetGoodsType() == GoodsType.EQUIP || goodsForBg.GetGoodsType() == GoodsType.WARE)
            {
                // Only the first alias whose fighter is owned decides the red point. If no listed
                // fighter is owned, the red point is left as it was.
                foreach (string hash in goodsForBg.GetFighterAliasHashList())
                {
                    int fighterID = DomainUtil.ItemModelOwner.GetModel(hash).ItemID;
                    if (DomainUtil.FighterOwner.HasFighter(fighterID))
                    {
                        global::bralania.god.fighter.Fighter fighter = DomainUtil.FighterOwner.GetFighter(fighterID);
                        redPoint.SetActive(fighter.EquipSatisfy(goodsForBg.ItemID));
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

    private bool CheckShowNum()
    {
        // A count of 1 or less never shows a badge, even when ShowNum is true.
        return ShowNum && Award.Num > 1;
    }

    public void ChangeColor(Color color)
    {
        icon.GetComponent<UISprite>().color = color;
        // uiIcon is null until the first icon is fetched, so only the fixed parts are tinted
        // before that.
        if (uiIcon)
        {
            UISprite[] sprites = uiIcon.GetComponentsInChildren<UISprite>();
            foreach (UISprite sprite in sprites)
            {
                sprite.color = color;
            }
        }
        bg.GetComponent<UISprite>().color = color;
        numBg.GetComponent<UISprite>().color = color;
        numLabel.GetComponent<UILabel>().color = color;
    }
}
