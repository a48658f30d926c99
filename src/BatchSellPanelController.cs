using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.package;
using System.Text;
/// <summary>
/// 批量出售物品界面
/// </summary>
internal class BatchSellPanelController : MonoBehaviour
{
    /// <summary>
    /// 关闭按钮
    /// </summary>
    public GameObject closeBtn;

    /// <summary>
    /// 确认按钮
    /// </summary>
    public GameObject sureBtn;

    /// <summary>
    /// +10按钮
    /// </summary>
    public GameObject addTenBtn;

    /// <summary>
    /// -10按钮
    /// </summary>
    public GameObject subTenBtn;

    /// <summary>
    /// 减1按钮
    /// </summary>
    public GameObject subBtn;

    /// <summary>
    /// 加1按钮
    /// </summary>
    public GameObject addBtn;

    /// <summary>
    /// 最大数按钮
    /// </summary>
    public GameObject maxBtn;

    /// <summary>
    /// 单价label
    /// </summary>
    public GameObject priceDescLabel;

    /// <summary>
    /// 单价label
    /// </summary>
    public GameObject priceLabel;
    
    /// <summary>
    /// 总价Label
    /// </summary>
    public GameObject totalDescLabel;

    /// <summary>
    /// 总价Label
    /// </summary>
    public GameObject totalPriceLabel;

    /// <summary>
    /// 数量Label
    /// </summary>
    public GameObject numLabel;

    /// <summary>
    /// 名字Label
    /// </summary>
    public GameObject nameLabel;

    /// <summary>
    /// 图标
    /// </summary>
    public GameObject iconItem;

    /// <summary>
    /// 拥有Label
    /// </summary>
    public GameObject ownLabel;

    /// <summary>
    /// Name底框
    /// </summary>
    public GameObject nameBg;    
    
    /// <summary>
    /// 当前最小数
    /// </summary>
    private int minNum;

    /// <summary>
    /// 当前最大数
    /// </summary>
    private int maxNum;

    /// <summary>
    /// 当前单价
    /// </summary>
    private int price;

    /// <summary>
    /// 当前物品ID
    /// </summary>
    private int itemID;

    /// <summary>
    /// 刷新标识
    /// </summary>
    private bool isChanged = true;

    /// <summary>
    /// 名字UI
    /// </summary>
    private UIWidget nameBgUIW;

    /// <summary>
    /// 名字UI
    /// </summary>
    private UIWidget nameLabelUIW;

    private void Start()
    {
        GodUnityUtil.SetLabelText(priceDescLabel, "物品单价:", GodColor.BLUE, UILabel.Effect.Shadow);
        GodUnityUtil.SetLabelText(totalDescLabel, "总计出售:", GodColor.YELLOW, UILabel.Effect.Shadow);
        nameBgUIW = nameBg.GetComponent<UIWidget>();
        nameLabelUIW = nameLabel.GetComponent<UIWidget>();
    }

    private void Update()
    {
        // Refreshing once per flag keeps the model and count reads out of every frame; OnEnable
        // sets the flag again on each open.
        if (isChanged)
        {
            isChanged = false;
            // The item comes from the backpack selection, so the selection must be made before
            // this view is enabled.
            itemID = GetPackagesGoods().SelectItemID;
            GoodsModel model = GetModel(itemID);
            // ownNum is the count from SellGoodsOwner, and it also caps the sell amount below.
            int ownNum = GetSellGoodsOwner().GetGoodsNum(itemID);
            //名字
            GodUnityUtil.SetLabelText(nameLabel, model.Name, Qualitys.GetGodColor(model.GetQuality()), UILabel.Effect.Shadow);
            //名字底框
            nameBgUIW.width = nameLabelUIW.width + 8;
            //拥有
            GodColor color = GodColor.GREEN;
            StringBuilder sb = new StringBuilder();
            sb.Append(GodUnityUtil.GetAndSetColorStr("拥有", GodColor.WHITE));
            if (ownNum <= 0)
            {
                color = GodColor.RED;
            }
            sb.Append(GodUnityUtil.GetAndSetColorStr(ownNum.ToString(), color));
            sb.Append(GodUnityUtil.GetAndSetColorStr("件", GodColor.WHITE));
            GodUnityUtil.SetLabelText(ownLabel, sb.ToString(), UILabel.Effect.Shadow);

            PackageIconController iconController = iconItem.GetComponent<PackageIconController>();
            iconController.SetIcon(itemID, 1f);
            //批量出售
            minNum = ownNum > 0 ? 1 : 0;
            // minNum holds the chosen amount, not a lower limit. If ownNum is 0, maxNum becomes 0
            // and minNum starts at 0.
            maxNum = ownNum;
            price = GetModel(itemID).SellPrice;
            GodUnityUtil.SetLabelText(priceLabel, price.ToString(), GodColor.BLUE, UILabel.Effect.Shadow);
            SetNumAndPrice();
        }
    }

    private void OnEnable()
    {
        isChanged = true;
        // Handlers are assigned with "=" rather than added, so enabling the view again does not
        // stack extra click handlers.
        UIEventListener.Get(closeBtn).onClick = OnClickCloseBtnHandler;
        UIEventListener.Get(sureBtn).onClick = OnClickSureBtnHandler;
        UIEventListener.Get(addTenBtn).onClick = OnClickAddTenBtnhandler;
        UIEventListener.Get(subTenBtn).onClick = OnClickSubTenBtnHandler;
        UIEventListener.Get(addBtn).onClick = OnClickAddBtnHandler;
        UIEventListener.Get(subBtn).onClick = OnClickSubBtnHandler;
        UIEventListener.Get(maxBtn).onClick = OnClickMaxBtnHandler;
    }
    /// <summary>
    /// 设置数量和价格
    /// </summary>        
    private void SetNumAndPrice()
    {
        GodUnityUtil.SetLabelText(numLabel,  minNum + "/" + maxNum, GodColor.WHITE, UILabel.Effect.Shadow);
        // The total is unit price times amount, for example a price of 25 and an amount of 4 gives
        // 100. This is plain int multiplication.
        GodUnityUtil.SetLabelText(totalPriceLabel, (price*minNum).ToString(), GodColor.YELLOW, UILabel.Effect.Shadow);

    }
    /// <summary>
    /// 最大按钮
    /// </summary>
    /// <param name="obj"></param>
    private void OnClickMaxBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        minNum = maxNum;
        SetNumAndPrice();
    }
    /// <summary>
    /// 减1
    /// </summary>
    /// <param name="obj"></param>
    private void OnClickSubBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        if (minNum > 1)
        {
            minNum--;
        }
        else
        {
            minNum = maxNum > 0 ? 1 : 0;
        }
        SetNumAndPrice();
    }
    /// <summary>
    /// 加1
    /// </summary>
    /// <param name="obj"></param>
    private void OnClickAddBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        if (minNum < maxNum)
        {
            minNum++;
        }
        else
        {
            minNum = maxNum;
        }
        SetNumAndPrice();
    }
    /// <summary>
    /// 减10
    /// </summary>
    /// <param name="obj"></param>
    private void OnClickSubTenBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        // Above 11 the amount drops by 10, for example 15 becomes 5. At 11 or below it goes
        // straight to 1 (0 when none is owned), so 11 becomes 1 rather than 1 by subtraction.
        if (minNum > 11)
        {
            minNum -= 10;
        }
        else
        {
            minNum = maxNum > 0 ? 1 : 0;
        }
        SetNumAndPrice();
    }
    /// <summary>
    /// 加10
    /// </summary>
    /// <param name="obj"></param>
    private void OnClickAddTenBtnhandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        // An increase that would reach or pass maxNum is clamped to it. For example, with a
        // maximum of 20, 10 becomes 20 and 12 becomes 20.
        if (minNum < maxNum && (minNum + 10 < maxNum))
        {
            minNum += 10;
        }
        else
        {
            minNum = maxNum;
        }
        SetNumAndPrice();
    }
    /// <summary>
    /// 快速售卖确认
    /// </summary>
    /// <param name="obj"></param>
    private void OnClickSureBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        // The chosen amount is added to any amount already queued for sale, so the stored entry is
        // replaced by one holding the sum.
        int oldNum = 0;
        if (GetSellGoodsOwner().HasGoods(itemID))
        {
            oldNum = GetSellGoodsOwner().GetGoods(itemID).Number;
            GetSellGoodsOwner().RemoveGoods(itemID);
        }
        Goods goods = new Goods();
        goods.Number = minNum + oldNum;
        goods.ItemID = itemID;
        GetSellGoodsOwner().SetSellGoods(goods);
        // Listeners are triggered with only the item ID, so they read the new number back from
        // SellGoodsOwner.
        PackageEventsEX.GetPackageEvents(God.Context).onBatchSellGoods.Trigger(this, SelectGoodsEventArgs.Create(itemID));
        CloseView();
    }
    /// <summary>
    /// 关闭按钮
    /// </summary>
    /// <param name="obj"></param>
    private void OnClickCloseBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI, false);
        CloseView();
    }
    /// <summary>
    /// 关闭界面
    /// </summary>
    private void CloseView()
    {
        God.ViewManager.CloseView(ViewKeys.BATCH_SELL_VIEW);
    }
    /// <summary>
    /// 根据物品ID获取model
    /// </summary>
    /// <param name="itemID"></param>
    /// <returns></returns>
    private GoodsModel GetModel(int itemID)
    {
        return God.GetDomain<ItemModelOwner>().GetModel<GoodsModel>(itemID);
    }
    /// <summary>
    /// 背包HO
    /// </summary>
    /// <returns></returns>
    private PackagesGoods GetPackagesGoods()
    {
        return God.GetDomain<PackagesGoods>();
    }
    /// <summary>
    /// 获取快速出售物品HO
    /// </summary>
    /// <returns></returns>
    private SellGoodsOwner GetSellGoodsOwner()
    {
        return God.GetDomain<SellGoodsOwner>();
    }
}
