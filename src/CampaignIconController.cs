/*
 * Shows a level icon for a CampaignLevelsModel. SetIcon stores the model and scale, sets ItemID at
 * once and raises a flag. The next Update fetches the sprite through IconManager, applies the
 * scale and size, and fills the optional chapter and name labels.
 */
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.common;
using UnityEngine;
using bralania.god.activity;
using bralania.god.main;

class CampaignIconController : MonoBehaviour
{
	public GameObject icon;
	public GameObject nameLabel;
	public GameObject chipLabel;
	
	private CampaignLevelsModel model;
    private float scale;
	private bool isChanged;
	private UISprite sprite;

	void Start()
	{
		sprite = icon.GetComponent<UISprite>();
	}

    void Update()
    {
		if(isChanged == true) {
			isChanged = false;
			sprite = God.IconManager.GetUIIcon(sprite, model);
			sprite.transform.localScale = new Vector3(scale, scale, scale);
			// Boss icons are drawn at 200x200 and other levels at 90x107, after the scale is
			// applied to the transform.
			if(model.IsBoss() == true) {
				sprite.width = 200;
				sprite.height = 200;
			}
			else {
				sprite.width = 90;
                sprite.height = 107;
			}
			
			if(chipLabel != null) {
				GodUnityUtil.SetLabelText(chipLabel, model.ChapterName, GodColor.WHITE, UILabel.Effect.Shadow);
			}
			if(nameLabel != null) {
				GodUnityUtil.SetLabelText(nameLabel, model.Name, GodColor.WHITE, UILabel.Effect.Shadow);
			}
		}
    }

    /// <summary>
    /// With the default scale of 1 the icon keeps its unscaled transform size.
    /// </summary>
    public void SetIcon(CampaignLevelsModel model, float scale = 1) 
    {
		this.model = model;
        this.scale = scale;
		ItemID = model.ItemID;
		isChanged = true;
	}
    
    public int ItemID
	{
		get;
		private set;
	}

}
