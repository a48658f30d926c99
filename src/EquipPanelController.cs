/*
 * Shows the details of the goods currently selected in the package: an icon, a coloured name, the
 * owned count, the sell price, attribute and usage text, and a button that opens the details view.
 * Other code sets the IsChanged flag to request a refresh, and Update checks it every frame. Each
 * refresh reads the selected ID from PackagesGoods, the model from ItemModelOwner and the owned
 * count from GoodsOwner, all through the God domain lookups.
 */
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.package;

class EquipPanelController : MonoBehaviour
{
	public GameObject descBtn; 
	public GameObject nameLabel;
	public GameObject numLabel;
	public GameObject priceLabel;
	public GameObject attributeLabel;
	public GameObject descLabel;
	public GameObject sellDescLabel;
	public GameObject iconItem;
  //物品itemicon的脚本
  PackageIconController iconItemController;
	
  void Start() 
  {
    AddHandler();
    GodUnityUtil.SetLabelText(sellDescLabel, "出售单价：", GodColor.YELLOW, UILabel.Effect.Shadow);
    // Cached here because every refresh in Update uses it, and Unity runs Start before the first
    // Update.
    iconItemController = iconItem.GetComponent<PackageIconController>();
  }
	private void AddHandler()
	{
    UIEventListener.Get(descBtn).onClick = OnDescBtnClickHandler;
	}
  private void OnDescBtnClickHandler(GameObject obj)
  {
    God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_CLICK);
    // With nothing selected, a click only plays the sound.
    if (GetPackagesGoods().HasSelectGoods())
    {
      God.ViewManager.OpenView(ViewKeys.DETAILS_VIEW);
    }
  }
  /// <summary>
  /// Set to true to request one refresh on the next frame.
  /// </summary>
  public bool IsChanged
  {
    get;
    set;
  }
  /// <summary>
  /// Hides the icon and blanks the five text labels, but leaves the description button's visibility
  /// as it was.
  /// </summary>
  public void ResetData()
  {
    iconItem.SetActive(false);
    GodUnityUtil.SetLabelText(nameLabel, string.Empty, UILabel.Effect.Shadow);
    GodUnityUtil.SetLabelText(numLabel, string.Empty, UILabel.Effect.Shadow);
    GodUnityUtil.SetLabelText(priceLabel, string.Empty, UILabel.Effect.Shadow);
    GodUnityUtil.SetLabelText(attributeLabel, string.Empty, UILabel.Effect.Shadow);
    GodUnityUtil.SetLabelText(descLabel, string.Empty , UILabel.Effect.Shadow);
  }
	void Update()
	{
    if (IsChanged)
    {
      // Cleared before refreshing, so each time the flag is set produces exactly one refresh.
      IsChanged = false;
      int itemid = GetPackagesGoods().SelectItemID;
      iconItem.SetActive(true);
      iconItemController.SetIcon(itemid, 1);
      //设置名称
      GodUnityUtil.SetLabelText(nameLabel, GetGoodsModel(itemid).Name,
             Qualitys.GetGodColor(GetGoodsModel(itemid).GetQuality()), 
             UILabel.Effect.Shadow);
      //设置数量
      GodColor numColor = GodColor.GREEN;
      System.Text.StringBuilder builder = new System.Text.StringBuilder();
      builder.Append(GodUnityUtil.GetAndSetColorStr("拥有",GodColor.WHITE));
      // A zero or negative count turns the number red. For example, owning 3 gives a green 3
      // between two white words, and owning 0 gives a red 0.
      if (GetGoodsOwner().GetGoodsNum(itemid)<=0)
      {
        numColor = GodColor.RED;
      }
      builder.Append(GodUnityUtil.GetAndSetColorStr(GetGoodsOwner().GetGoodsNum(itemid).ToString(), numColor));
      builder.Append(GodUnityUtil.GetAndSetColorStr("件", GodColor.WHITE));
      GodUnityUtil.SetLabelText(numLabel, builder.ToString(),
             UILabel.Effect.Shadow);
      //设置价格
      GodUnityUtil.SetLabelText(priceLabel, GetGoodsModel(itemid).SellPrice.ToString(),
                                GodColor.YELLOW, UILabel.Effect.Shadow);
      //设置属性
      GodUnityUtil.SetLabelText(attributeLabel, GetGoodsModel(itemid).Desc,
                                GodColor.WHITE, UILabel.Effect.Shadow);
      //设置描述
      GodUnityUtil.SetLabelText(descLabel, GetGoodsModel(itemid).UsedDesc,
                                GodColor.LIGHT_GOLD, UILabel.Effect.Shadow);

      //显示详情按钮
      descBtn.SetActive(GetPackagesGoods().HasDetails());
    }
	}
  private GoodsOwner GetGoodsOwner()
  {
    return God.GetDomain<GoodsOwner>();
  }
  private GoodsModel GetGoodsModel(int itemID)
  {
    return God.GetDomain<ItemModelOwner>().GetModel<GoodsModel>(itemID);
  }
  private PackagesGoods GetPackagesGoods()
  {
    return God.GetDomain<PackagesGoods>();
  }
}
