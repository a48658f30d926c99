/*
 * Shows one dialog line at a time in a speech box. UpdateContent places the avatar and arrow on
 * the left or right, fills the name and text with the player's name substituted, and shows the
 * bust sprite either from a cache or after an asynchronous load. Loaded sprites stay cached in
 * iconMap by bust ID until the box is disabled, when each one is handed back through God.AS.Back.
 * Clicking the box background runs NextBtnClickHandler, which checks the current content before
 * closing the view.
 */
using System.Collections.Generic;
using bralania.god.common;
using bralania.god.drama;
using UnityEngine;

public class DialogBoxController : MonoBehaviour
{
    public GameObject container;
    public GameObject avatarContainer;
    public GameObject icon;
    public GameObject nameLabel;
    public GameObject boxBg;
    public GameObject infoLabel;
    public GameObject arrow;
    private DialogContent content;
    /// <summary>
    /// Bust sprites keyed by BustID; filled by load callbacks and emptied in OnDisable.
    /// </summary>
    private Dictionary<string, Sprite> iconMap;
    private float leftX = -440;
    private float rightX = 500;
    private float arrowX = 460;

    void Start()
    {
        iconMap = new Dictionary<string, Sprite>();
        UIEventListener.Get(boxBg).onClick = NextBtnClickHandler;
        // On the R1610 screen ratio the whole box sits 40 units lower.
        if (God.ScreenRatioType == GodScreenRatioType.R1610)
        {
            var pos = container.transform.localPosition;
            pos.y -= 40;
            container.transform.localPosition = pos;
        }
    }

    void OnDisable()
    {
        foreach (var sprite in iconMap.Values)
        {
            God.AS.Back(sprite);
        }
        iconMap.Clear();
        avatarContainer.SetActive(false);
        arrow.SetActive(false);
        infoLabel.SetLabelText(string.Empty, UILabel.Effect.Shadow);
    }

    public void UpdateContent(DialogContent dialogContent)
    {
        avatarContainer.SetActive(false);
        arrow.SetActive(false);
        var dPos = avatarContainer.transform.localPosition;
        var aPos = arrow.transform.localPosition;
        var dScale = avatarContainer.transform.localScale;
        // Side 0 puts the avatar at x -440 and the arrow at 460 with scale 1. Any other value uses
        // 500 and -460 and mirrors with x scale -1.
        if (dialogContent.Side == 0) // left
        {
            dPos.x = leftX;
            aPos.x = arrowX;
            dScale.x = 1;
        }
        else // right
        {
            dPos.x = rightX;
            aPos.x = -arrowX;
            dScale.x = -1;
        }
        avatarContainer.transform.localScale = dScale;
        icon.transform.localScale = dScale;
        nameLabel.transform.localScale = dScale;
        avatarContainer.transform.localPosition = dPos;
        arrow.transform.localPosition = aPos;
        arrow.SetActive(true);

        nameLabel.SetLabelText(dialogContent.BustName.Replace("PlayerName", DomainUtil.Player.Name), UILabel.Effect.Shadow);
        // Content is set before the load request so that LoadCallback sees the current bust.
        content = dialogContent;
        if (!iconMap.ContainsKey(dialogContent.BustID))
        {
            // 资源加载前先隐藏头像
            var bustId = dialogContent.BustID;
            // A late callback still caches its sprite, but it only displays the sprite if the box
            // still shows the same bust; otherwise a newer UpdateContent owns the avatar.
            God.AS.Load<Sprite>("Bust_" + bustId, bustId, sprite =>
            {
                iconMap[bustId] = sprite;
                if (content != null && content.BustID == bustId)
                {
                    LoadCallback(sprite);
                }
            });
        }
        else
        {
            var sp = icon.GetComponent<UI2DSprite>();
            sp.sprite2D = iconMap[dialogContent.BustID];
            sp.MakePixelPerfect();
            avatarContainer.SetActive(true);
        }
        var info = dialogContent.Content.Replace("PlayerName", DomainUtil.Player.Name);
        infoLabel.SetLabelText(info, UILabel.Effect.Shadow);
    }

    private void NextBtnClickHandler(GameObject obj)
    {
        // The view closes only when Over() returns false on the current content.
        if (!content.Over())
        {
            God.ViewManager.CloseView(ViewKeys.DIALOG_BOX);
        }
    }

    private void LoadCallback(Sprite sprite)
    {
        iconMap[content.BustID] = sprite;
        var sp = icon.GetComponent<UI2DSprite>();
        sp.sprite2D = sprite;
        sp.MakePixelPerfect();
        Vector3 pos = sp.transform.localPosition;
        // Offsets the sprite by half its height shortfall from 400; for example, height 300 gives
        // y = -(100)/2 = -50.
        pos.y = -(400 - sp.height)/2;
        sp.transform.localPosition = pos;
        avatarContainer.SetActive(true);
    }
}
