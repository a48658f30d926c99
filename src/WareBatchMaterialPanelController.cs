/*
 * Drives a quantity picker for one material used in batch enhancement of a ware. Assigning Info
 * flags a refresh, and the next Update fills the name, owned-count label and icon and seeds the
 * count from the material store. Each button handler adjusts the current count, then CheckNumAndLv
 * asks the store to cap it for either enchanting or star upgrade and locks the add-side buttons
 * when the target is full. SetNum writes the count back to the store and raises onChangedGoodsExp.
 * Confirm closes the view and keeps the stored count; close first writes back the count seeded at
 * refresh.
 */
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.ware;
using UnityEngine;
using System.Text;

/// <summary>
/// Ware: 强化 * 材料 * 操作面板控制器
/// </summary>
class WareBatchMaterialPanelController : MonoBehaviour
{
    public GameObject closeBtn;
    public GameObject sureBtn;
    public GameObject addTenBtn;
    public GameObject subTenBtn;
    public GameObject subBtn;
    public GameObject addBtn;
    public GameObject maxBtn;
    public GameObject numLabel;
    public GameObject nameLabel;
    public GameObject iconItem;
    public GameObject ownLabel;

	public GameObject nameBg;

	/// <summary>
	/// 界面当前的物品数量
	/// </summary>
	int minNum;
	/// <summary>
	/// 界面允许设置的最大物品数量
	/// </summary>
    int maxNum;

    private int price;

    /// <summary>
    /// Set by the Info setter and cleared in Update, so a newly assigned Info is drawn on a later
    /// frame, after Start has cached the components Update uses.
    /// </summary>
    private bool isChanged = false;
    private UIWidget nameBgUIW;
    private UIWidget nameLabelUIW;
    private WareBatchSelectInfo info;
    private BoxCollider addTenBtnBC;
    private BoxCollider subTenBtnBC;
    private BoxCollider subBtnBC;
    private BoxCollider addBtnBC;
    private BoxCollider maxBtnBC;
    private UIButton addTenBtnUIB;
    private UIButton subTenBtnUIB;
    private UIButton subBtnUIB;
    private UIButton addBtnUIB;
    private UIButton maxBtnUIB;

    /// <summary>
    /// Caches the widgets, colliders and UIButton components that ResetBtn, the full and unfull
    /// handlers and Update rely on; each referenced GameObject needs these components.
    /// </summary>
    void Start()
    {
		nameBgUIW = nameBg.GetComponent<UIWidget> ();
		nameLabelUIW = nameLabel.GetComponent<UIWidget>();
        addTenBtnBC = addTenBtn.GetComponent<BoxCollider>();
        subTenBtnBC = subTenBtn.GetComponent<BoxCollider>();
        subBtnBC = subBtn.GetComponent<BoxCollider>();
        addBtnBC = addBtn.GetComponent<BoxCollider>();
        maxBtnBC = maxBtn.GetComponent<BoxCollider>();
        addTenBtnUIB = addTenBtn.GetComponent<UIButton>();
        subTenBtnUIB = subTenBtn.GetComponent<UIButton>();
        subBtnUIB = subBtn.GetComponent<UIButton>();
        addBtnUIB = addBtn.GetComponent<UIButton>();
        maxBtnUIB = maxBtn.GetComponent<UIButton>();
    }

    /// <summary>
    /// Runs on every enable; assigning onClick replaces any earlier delegate instead of adding
    /// another one.
    /// </summary>
    void OnEnable()
    {
        UIEventListener.Get(closeBtn).onClick = OnClickCloseBtnHandler;
        UIEventListener.Get(sureBtn).onClick = OnClickSureBtnHandler;
        UIEventListener.Get(addTenBtn).onClick = OnClickAddTenBtnhandler;
        UIEventListener.Get(subTenBtn).onClick = OnClickSubTenBtnHandler;
        UIEventListener.Get(addBtn).onClick = OnClickAddBtnHandler;
        UIEventListener.Get(subBtn).onClick = OnClickSubBtnHandler;
        UIEventListener.Get(maxBtn).onClick = OnClickMaxBtnHandler;
    }

    /// <summary>
    /// Re-enables every stepper collider and puts each UIButton back to its Normal look, clearing
    /// any state left from a previous disable.
    /// </summary>
    void ResetBtn()
    {
        addTenBtnBC.enabled = true;
        addTenBtnUIB.state = UIButtonColor.State.Normal;
        subTenBtnBC.enabled = true;
        subTenBtnUIB.state = UIButtonColor.State.Normal;
        subBtnBC.enabled = true;
        subBtnUIB.state = UIButtonColor.State.Normal;
        addBtnBC.enabled = true;
        addBtnUIB.state = UIButtonColor.State.Normal;
        maxBtnBC.enabled = true;
        maxBtnUIB.state = UIButtonColor.State.Normal;
    }

    /// <summary>
    /// Used when the store reports the target as full: the subtract buttons stay clickable while
    /// the add, add-ten and max colliders are turned off, so no more material can be added.
    /// </summary>
    void OnExpHasFullHandler()
    {
        ResetBtn();
        subTenBtnBC.enabled = true;
        subBtnBC.enabled = true;

        addTenBtnBC.enabled = false;
        addBtnBC.enabled = false;
        maxBtnBC.enabled = false;
    }

    /// <summary>
    /// Undoes OnExpHasFullHandler so every stepper accepts clicks again.
    /// </summary>
    void OnExpUnFullHandler()
    {
        ResetBtn();
        addTenBtnBC.enabled = true;
        subTenBtnBC.enabled = true;
        subBtnBC.enabled = true;
        addBtnBC.enabled = true;
        maxBtnBC.enabled = true;
    }

    public WareBatchSelectInfo Info
    {
        get
        {
            return info;
        }

        set
        {
            info = value;
            isChanged = true;
        }
    }

    private FighterWare FighterWare {
        get {
            return Info.FighterWare;
        }
    }
    
    void Update()
    {
        if (isChanged)
        {
            isChanged = false;

            ResetBtn();

			// Both values come from the selected goods; goodsNum becomes the upper bound maxNum
			// further down.
			int itemID = Info.Goods.ItemID;
			int goodsNum = Info.Goods.Number;

			GodUnityUtil.SetLabelText(nameLabel,Info.Goods.GetModel().Name,Qualitys.GetGodColor(Info.Goods.GetModel().GetQuality()),UILabel.Effect.Shadow);
			
			// Sizes the name background 8 units wider than the label that was just given its text.
			nameBgUIW.width = nameLabelUIW.width + 8;

			GodColor color = GodColor.GREEN;
			StringBuilder sb = new StringBuilder();
			sb.Append (GodUnityUtil.GetAndSetColorStr ("拥有",GodColor.WHITE));
			// An owned count of zero or less is shown in red, otherwise green.
			if(goodsNum <= 0){
				color = GodColor.RED;
			}
			sb.Append (GodUnityUtil.GetAndSetColorStr (goodsNum.ToString(), color));
			sb.Append (GodUnityUtil.GetAndSetColorStr("件",GodColor.WHITE));
			GodUnityUtil.SetLabelText(ownLabel, sb.ToString(), UILabel.Effect.Shadow);

			PackageIconController iconCtrl = iconItem.GetComponent<PackageIconController>();
			iconCtrl.SetIcon(itemID, 1.0f);
			
            // The count starts at 1, or at the amount already placed in the store for this item.
            // That amount is also kept in HasMatrialNum so closing can restore it, e.g. 3 already
            // stored gives a count of 3 and HasMatrialNum 3.
            HasMatrialNum = 0;
            minNum = 1;
			if (GetStore().HasMaterial(itemID))
			{
                HasMatrialNum = minNum = GetStore().GetMaterialNum(itemID);
			}
            maxNum = goodsNum;
            CheckNumAndLv();
        }
    }

    /// <summary>
    /// The store reports through out parameters whether the target is full and the count it
    /// accepts. That count replaces minNum, the current selection, so an oversized request is
    /// pulled back before it is shown or stored.
    /// </summary>
    void CheckNumAndLv()
    {
        if (Info.IsEnchanting)
        {
            GetStore().CheckEnchantingMaterialNum(minNum, Info, out isFull, out finialSelectNum);
        }
        else
        {
            GetStore().CheckUpgradeStarMatrialNum(minNum, Info, out isFull, out finialSelectNum);
        }
        minNum = finialSelectNum;

        if (isFull)
        {
            OnExpHasFullHandler();
        }
        else
        {
            OnExpUnFullHandler();
        }
        SetNum(finialSelectNum);
    }

    /// <summary>
    /// Shows num over maxNum, records num as the selected amount of this item in the store, and
    /// raises onChangedGoodsExp for listeners.
    /// </summary>
    void SetNum(int num)
    {
		GodUnityUtil.SetLabelText(numLabel, num + "/" + maxNum, GodColor.WHITE, UILabel.Effect.Shadow);
        GetStore().SetMaterial(Info.Goods.ItemID, num);
        WareEventsEX.GetWareEvents(God.Context).onChangedGoodsExp.Trigger(this, null);
    }

    /// <summary>
    /// 直接设置为最大值
    /// </summary>
    void OnClickMaxBtnHandler(GameObject obj)
    {
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK,false);
        minNum = maxNum;
        CheckNumAndLv();
    }

    /// <summary>
    /// 每次增加1
    /// </summary>
    void OnClickAddBtnHandler(GameObject obj)
    {
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK,false);
		if (minNum<maxNum)
		{
			minNum++;
		}
		else
		{
			minNum = maxNum;
		} 
        CheckNumAndLv();
    }
    
    /// <summary>
    /// 每次增加10
    /// </summary>
    void OnClickAddTenBtnhandler(GameObject obj)
    {
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK,false);
		// Adds 10 only while the result stays below maxNum, otherwise jumps to maxNum: with 5 of
		// 12, 15 is not below 12, so the count becomes 12.
		if(minNum<maxNum && minNum + 10 < maxNum)
		{
			minNum += 10;
		}
		else
		{
			minNum = maxNum;
		}
        CheckNumAndLv();
    }

    /// <summary>
    /// 每次减少10
    /// </summary>
    void OnClickSubTenBtnHandler(GameObject obj)
    {
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK,false);
		// Counts of 11 or less drop straight to 0, so 12 becomes 2 but 11 becomes 0 rather than 1.
		if(minNum>11)
		{
			minNum -= 10;
		}
		else
		{
			minNum = 0;
		}
        CheckNumAndLv();
    }

    /// <summary>
    /// 每次减少1
    /// </summary>
    void OnClickSubBtnHandler(GameObject obj)
    {
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK,false);
        // From 1 or below the count goes to 0.
        if (minNum > 1)
        {
            minNum--;
        }
        else
        {
            minNum = 0;
        }
        CheckNumAndLv();
    }

    /// <summary>
    /// 点击确定按钮
    /// </summary>
    void OnClickSureBtnHandler(GameObject obj)
    {
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK,false);
		// The view is closed before onSureSelectMaterial fires; the chosen amount is already in
		// the store from the last SetNum.
		God.ViewManager.CloseView(ViewKeys.WARE_BATCH_ADD_VIEW);
        WareEventsEX.GetWareEvents(God.Context).onSureSelectMaterial.Trigger(this, null);
    }

    /// <summary>
    /// 记录拥有的材料数
    /// </summary>
    private int HasMatrialNum { get; set; }

    /// <summary>
    /// 最终选择数量
    /// </summary>
    private int finialSelectNum;
    private bool isFull;
    /// <summary>
    /// 点击关闭按钮
    /// </summary>
    void OnClickCloseBtnHandler(GameObject obj)
    {
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI,false);
        // Both branches write back the amount stored at refresh. With HasMatrialNum 3 and a count
        // of 8, currentCunt is 5 and SetNum(8 - 5) writes 3; with nothing stored, 0 is written.
        int currentCunt = minNum - HasMatrialNum;

        if (HasMatrialNum > 0)
        {
            SetNum(minNum - currentCunt);
        }
        else
        {
            SetNum(HasMatrialNum);
        }
        
        // isFull still holds the result of the last check before this restore, so onExpUnFull is
        // raised whenever that check reported full.
        if (isFull)
        {
            WareEventsEX.GetWareEvents(God.Context).onExpUnFull.Trigger(this, null);
        }

		God.ViewManager.CloseView(ViewKeys.WARE_BATCH_ADD_VIEW);
    }
	
	/// <summary>
	/// All store reads and writes in this panel go through DomainUtil.WareMaterialStore.
	/// </summary>
	WareMaterialStore GetStore()
	{
		return DomainUtil.WareMaterialStore;
    }
}
