using System;
using UnityEngine;
using bralania.core;
using bralania.god.common;
using bralania.god.ware;

/// <summary>
/// One material of the ware enchanting or star-up panel: its icon with how many are picked of how
/// many are held. Tapping it opens the batch panel to pick a count.
/// </summary>
class MaterialIconController : MonoBehaviour
{
	public GameObject iconItem;

	private WareBatchSelectInfo info;

	void OnEnable()
	{
		WareEventsEX.GetWareEvents(God.Context).onChangedGoodsExp.Add(OnChangedGoodsExpHandler);
	}

	void OnDisable()
	{
		WareEventsEX.GetWareEvents(God.Context).onChangedGoodsExp.Remove(OnChangedGoodsExpHandler);
	}

	void OnClick()
	{
		if (info != null)
		{
			God.ViewManager.OpenView(ViewKeys.WARE_BATCH_ADD_VIEW, info);
		}
	}

	public WareBatchSelectInfo Info
	{
		get { return info; }
		set
		{
			info = value;
			iconItem.GetComponent<PackageIconController>().SetIcon(info.Goods.ItemID, 1);
			ShowNum();
		}
	}

	/// <summary>
	/// Picks num of this material, as the one-key selection decides.
	/// </summary>
	public void AutoSelectGoods(int num)
	{
		DomainUtil.WareMaterialStore.SetMaterial(info.Goods.ItemID, num);
		ShowNum();
		WareEventsEX.GetWareEvents(God.Context).onChangedGoodsExp.Trigger(this, null);
	}

	/// <summary>
	/// Shows nothing picked; the caller clears the store.
	/// </summary>
	public void Reset()
	{
		if (info != null)
		{
			iconItem.GetComponent<PackageIconController>().SetNum("0/" + info.Goods.Number);
		}
	}

	private void OnChangedGoodsExpHandler(EventInfo<EventArgs, object> e)
	{
		if (info != null)
		{
			ShowNum();
		}
	}

	private void ShowNum()
	{
		WareMaterialStore store = DomainUtil.WareMaterialStore;
		int picked = store.HasMaterial(info.Goods.ItemID) ? store.GetMaterialNum(info.Goods.ItemID) : 0;
		iconItem.GetComponent<PackageIconController>().SetNum(picked + "/" + info.Goods.Number);
	}
}
