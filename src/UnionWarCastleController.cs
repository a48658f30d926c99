/*
 * Shows one castle on the union war map. Init places the castle and sets its image from the model.
 * UpdateCastle stores the info and fills the name label and star bar, or clears them when the info
 * is null. Clicking the background or the sprite resets the chat panel and hands the stored
 * CastleInfo to the castle panel before activating it.
 */
using bralania.core;
using UnityEngine;
using bralania.god.main;
using bralania.god.server;
using bralania.god.common;
using bralania.god.union;
using bralania.god.basal;

internal class UnionWarCastleController : MonoBehaviour {

    public GameObject bg;
    public GameObject castleSprite;
    public GameObject nameLabel;
    public GameObject starBar;
    public GameObject castlePanel;
    public GameObject chatPanel;

    public UnionWarCastleInfo CastleInfo { get; private set; }

    public void Init(UnionWarCastleModel model)
    {
        // The position comes from the model's X and Y, with z left at 0.
        this.gameObject.transform.localPosition = new Vector3(model.PositionX, model.PositionY);
        this.castleSprite.GetComponent<UISprite>().spriteName = model.ImageName;
    }

	void Start () {
        AddGameObjectHandler();
	}

    private void AddGameObjectHandler()
    {
        UIEventListener.Get(this.bg).onClick = OpenCastlePanelHandler;
        UIEventListener.Get(this.castleSprite).onClick = OpenCastlePanelHandler;
    }

    private void ResetChatPanel()
    {
        chatPanel.GetComponent<UnionWarChatController>().Reset();
    }

    private void OpenCastlePanelHandler(GameObject obj )
    {
        ResetChatPanel();
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        // The chat panel is reset on every click. The castle panel opens only when info is present
        // and not Empty.
        if (this.CastleInfo != null && !this.CastleInfo.Empty)
        {
            this.castlePanel.GetComponent<UnionWarCastlePanelController>().CastleInfo = this.CastleInfo;
            this.castlePanel.SetActive(true);
        }
    }

    public void UpdateCastle( UnionWarCastleInfo info )
    {
        CastleInfo = info;
        if (info != null)
        {
            var nameColor = GodColor.RED;
            // Castles on the own side get a green name. Every other camp keeps red.
            if (info.CampType.Equals(UnionWarCampType.OWN_SIDE))
            {
                nameColor = GodColor.GREEN;
            }
            // The index is shown one-based: Index 0 with GuardName "A" gives "1.A".
            GodUnityUtil.SetLabelText(this.nameLabel, (info.Index+1) + "."+info.GuardName, nameColor, UILabel.Effect.Shadow);
            
            this.starBar.SetActive(true);
            this.starBar.GetComponent<UnionWarStarBarController>().UpdateStar(info.Star);
        }
        else
        {
            GodUnityUtil.SetLabelText(this.nameLabel, string.Empty, UILabel.Effect.Shadow);
            this.starBar.SetActive(false);
        }
    }
}
