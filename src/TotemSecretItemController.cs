/*
 * Shows one entry of the totem secret strip. Assigning Model marks the entry dirty, and the next
 * Update redraws it. The background sprite comes from ItemID. When the level is not met, the entry
 * is greyed and the required-level overlay is shown.
 */
using UnityEngine;
using bralania.god.common;
using bralania.god.basal;

class TotemSecretItemController : MonoBehaviour {

	public GameObject openLevelContainer;
	public GameObject openLabel;
	public GameObject select;
	public GameObject bg;

	private bralania.god.totemsecret.TotemSecretModel model;

	private bool isChanged = false;
	private UISprite bgUIS;

	void Start(){
		bgUIS = bg.GetComponent<UISprite> ();
	}

	public bralania.god.totemsecret.TotemSecretModel Model{
		get{ return model; }
		set{ 
			model = value;
			isChanged = true;
		}
	}

	public int Index{ get; set; }

	// Update is called once per frame
	void Update () {
		if (isChanged) {
			isChanged = false;
			// The sprite name is Bg plus ItemID, so ItemID 3 gives Bg3.
			this.bgUIS.spriteName = "Bg" + this.Model.ItemID;
			if (!Model.IsMatchLevel()) {
				this.bgUIS.color = GodColors.GetColor (GodColor.GREY);
			} else {
				this.bgUIS.color = GodColors.GetColor (GodColor.WHITE);
			}
			// The overlay and its "level to open" label matter only while the level check fails.
			this.openLevelContainer.SetActive (!Model.IsMatchLevel());
			openLabel.SetLabelText (string.Format("{0}级开启",this.Model.LimitLevel).ToString()
				,GodColor.YELLOW,UILabel.Effect.Shadow);

		}
	}

}
