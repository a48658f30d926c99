using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.package;
using bralania.god.server;

/// <summary>
/// The package page of a selected prop: what it is, how many are held, and a button that uses
/// one; the awards it gives are shown when the reply comes.
/// </summary>
class PropPanelController : MonoBehaviour
{
  public GameObject nameLabel;
  public GameObject numLabel;
  public GameObject descLabel;
  public GameObject usedDescLabel;
  public GameObject iconItem;
  public GameObject useBtn;

  void Start()
  {
    UIEventListener.Get(useBtn).onClick = OnUseBtnClickHandler;
  }

  /// <summary>
  /// Callers set this when the selected item changes; Update redraws and clears it.
  /// </summary>
  public bool IsChanged { get; set; }

  public void ResetData()
  {
    iconItem.SetActive(false);
    GodUnityUtil.SetLabelText(nameLabel, string.Empty, UILabel.Effect.Shadow);
    GodUnityUtil.SetLabelText(numLabel, string.Empty, UILabel.Effect.Shadow);
    GodUnityUtil.SetLabelText(descLabel, string.Empty, UILabel.Effect.Shadow);
    GodUnityUtil.SetLabelText(usedDescLabel, string.Empty, UILabel.Effect.Shadow);
  }

  void Update()
  {
    if (IsChanged)
    {
      IsChanged = false;
      int itemID = GetPackagesGoods().SelectItemID;
      GoodsModel model = DomainUtil.ItemModelOwner.GetModel<GoodsModel>(itemID);
      iconItem.SetActive(true);
      iconItem.GetComponent<PackageIconController>().SetIcon(itemID, 1);
      GodUnityUtil.SetLabelText(nameLabel, model.Name, Qualitys.GetGodColor(model.GetQuality()), UILabel.Effect.Shadow);
      GodUnityUtil.SetLabelText(numLabel, "拥有" + DomainUtil.GoodsOwner.GetGoodsNum(itemID) + "件", UILabel.Effect.Shadow);
      GodUnityUtil.SetLabelText(descLabel, model.Desc, GodColor.WHITE, UILabel.Effect.Shadow);
      GodUnityUtil.SetLabelText(usedDescLabel, model.UsedDesc, GodColor.LIGHT_GOLD, UILabel.Effect.Shadow);
    }
  }

  private void OnUseBtnClickHandler(GameObject obj)
  {
    God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_CLICK);
    if (GetPackagesGoods().HasSelectGoods())
    {
      int itemID = GetPackagesGoods().SelectItemID;
      GoodsModel model = DomainUtil.ItemModelOwner.GetModel<GoodsModel>(itemID);
      God.GetService<PackagesService>().UseGoods(itemID, 1, model.UseActionID, UseGoodsCallback);
    }
  }

  /// <summary>
  /// PackageSOHandler has kept the awards of the use by the time this runs.
  /// </summary>
  private void UseGoodsCallback(GodResponse response)
  {
    AwardList awardList = GetPackagesGoods().UsedGoodsAward;
    if (response.Succeed && awardList != null)
    {
      MissionUtil.ShowGoodsReward(new AwardPack(awardList.GetAwardList()));
    }
  }

  private PackagesGoods GetPackagesGoods()
  {
    return God.GetDomain<PackagesGoods>();
  }
}
