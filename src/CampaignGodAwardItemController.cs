/*
 * Shows one award row: an icon, a name coloured by the item's quality, a description and the
 * amount. Setting Award only raises a flag. The next Update looks up the GoodsModel and draws
 * everything. It uses the PackageIconController cached in Start, so drawing waits until Start has
 * run. Clicking the icon opens that item's tooltip.
 */
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.package;

class CampaignGodAwardItemController : MonoBehaviour
{
	public GameObject goods;
	public GameObject nameLabel;
	public GameObject descLable;
	public GameObject numLabel;

	private Award award;
	private bool isChanged = false;
	private PackageIconController controller;

	void Start()
	{
		controller = goods.GetComponent<PackageIconController> ();
	}

	void Update()
	{
		// Setting Award several times in one frame causes one redraw, using the last value.
		if (isChanged == true) {
			isChanged = false;
			GoodsModel model = DomainUtil.ItemModelOwner.GetModel<GoodsModel> (award.ItemID);
			controller.SetIcon (award.ItemID);
			GodUnityUtil.SetLabelText (nameLabel, award.Name, Qualitys.GetGodColor (model.GetQuality ()), UILabel.Effect.Shadow);

			string descStr = string.Empty;
			// Soul stones show Desc and all other goods show UsedDesc.
			if (model.GetGoodsType ().Equals (GoodsType.SOUL_STONE)) {
				descStr = model.Desc;
			} else {
				descStr = model.UsedDesc;
			}
			GodUnityUtil.SetLabelText (descLable, descStr, GodColor.GOLD, UILabel.Effect.Shadow);
			GodUnityUtil.SetLabelText (numLabel, "数量:" + award.Num, GodColor.WHITE, UILabel.Effect.Shadow);
			UIEventListener.Get (goods).onClick = OnClickGoodsHandler;
		}
	}

	public Award Award 
	{
		get	{ return award;	}
		set
		{
			award = value;
			isChanged = true;
		}
	}

	private void OnClickGoodsHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
		ToolTipsManager.GetInstance().ShowTips(controller.ItemID);
	}
}
