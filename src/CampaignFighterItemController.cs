/*
 * Draws one fighter slot: the icon, a quality background with an optional quality badge, a row of
 * stars and an optional level. UpdateByData fills the slot from either a FighterModel or a
 * FighterInfo, and a null argument falls back to Reset. Only the FighterModel overload and Reset
 * write Model, which click handlers read to tell filled slots from empty ones.
 */
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.fighter;
using bralania.god.campaign;

class CampaignFighterItemController : MonoBehaviour
{
	public GameObject bg;
	public GameObject qualityIcon;
	public GameObject icon;
	public GameObject starGrid;
	public GameObject star;
	public GameObject levelLabel;
	public GameObject levelCon;
	private System.Collections.Generic.List<GameObject> starItemList;
	
	public void UpdateByData(FighterModel model) 
	{
		// Model is stored before the null check, so a null model leaves Model null after Reset.
		Model = model;
		if(model != null) {
			SetIcon(model.ItemID);
			SetQuality(model.Quality); 
			SetStar(model.InitStar);
			SetLevel(model.Level);
		}
		else {
			Reset();
		}
	}

	/// <summary>
	/// This overload leaves Model as it was unless info is null.
	/// </summary>
	public void UpdateByData(FighterInfo info) 
	{
		if(info != null) {
			SetIcon(info.ItemID);
			SetQuality(info.FighterQuality); 
			SetStar(info.Star);
			SetLevel(info.Level);
		}
		else {
			Reset();
		}
	}

	private void SetIcon(int itemID)
	{
		icon.SetActive(true);
		UISprite sprite = icon.GetComponent<UISprite>();
		God.IconManager.GetUIIcon(sprite, itemID);
	}

	private void SetQuality(FighterQuality quality)
	{
		string name = Enums.GetName(quality).ToLower();
		// The six base qualities use their lowercased name directly and hide the badge. Any other
		// quality is expected to contain an underscore: a name "a_b" gives the background
		// "fighter_a" and shows the badge.
		if(quality == FighterQuality.WHITE
		   || quality == FighterQuality.GREEN
		   || quality == FighterQuality.BLUE
		   || quality == FighterQuality.PURPLE
		   || quality == FighterQuality.ORANGE
		   || quality == FighterQuality.GOLD) {
			bg.GetComponent<UISprite>().spriteName = "fighter_"+name;
			qualityIcon.SetActive(false);
		}
		else {
			bg.GetComponent<UISprite>().spriteName = "fighter_"+name.Substring(0, name.IndexOf("_"));
			qualityIcon.SetActive(true);
		}
		// The badge sprite is set even when the badge is hidden.
		qualityIcon.GetComponent<UISprite>().spriteName = "fighter_"+name;
	}

	private void SetStar(int starNum)
	{
		starItemList = GodUnityUtil.GetShowGameObjectList(star, starNum, starItemList, starGrid);
		starGrid.GetComponent<UIGrid>().Reposition();
	}

	private void SetLevel(int level) 
	{
		// levelLabel and levelCon are optional, and the level is shown only when both are set.
		if(levelLabel != null && levelCon != null) {
			GodUnityUtil.SetLabelText(levelLabel, level.ToString(), GodColor.WHITE, UILabel.Effect.Shadow);
			levelCon.SetActive(true);
		}
	}

	public FighterModel Model
	{
		get;
		private set;
	}

	public void Reset()
	{
		icon.SetActive(false);
		bg.GetComponent<UISprite>().spriteName = "fighter_white";
		qualityIcon.GetComponent<UISprite>().spriteName = "fighter_white";
		// Asking for zero stars empties the star row.
		starItemList = GodUnityUtil.GetShowGameObjectList(star, 0, starItemList, starGrid);
		starGrid.GetComponent<UIGrid>().Reposition();
		if(levelCon != null) {
			levelCon.SetActive(false);
		}
		Model = null;
	}
}
