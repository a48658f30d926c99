/*
 * Shows an item icon in a head slot, with a locked look when isOpen is false: a "lock" background
 * sprite, a visible lock image and a black tint.
 */
using UnityEngine;
using bralania.god.common;
using bralania.god.basal;

class PlayerHeadController : MonoBehaviour
{
    public GameObject bg;
    public GameObject lockImg;
    public GameObject icon;

    /// <summary>
    /// Records the last item passed to SetIcon, which is 0 until the first call.
    /// </summary>
    public int ItemID { get; private set; }

    public void SetIcon(int itemID,bool isOpen = true)
    {
        // bg and lockImg are optional; if either is null, only the icon and its tint change.
        if(bg != null && lockImg != null)
        {
            if(isOpen)
            {
                bg.GetComponent<UISprite>().spriteName = "open";
            }
            else
            {
                bg.GetComponent<UISprite>().spriteName = "lock";
            }
            lockImg.SetActive(!isOpen);
        }
        
        UISprite sprite = icon.GetComponent<UISprite>();
        // The tint is applied to the sprite returned by GetUIIcon, not to the one read from icon.
        sprite = God.IconManager.GetUIIcon(sprite, itemID);
        if (!isOpen)
        {
            sprite.color = GodColors.GetColor(GodColor.BLACK);
        }
        else
        {
            sprite.color = GodColors.GetColor(GodColor.WHITE);
        }
        ItemID = itemID;
    }

   
}
