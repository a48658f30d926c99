/*
 * Shows one item in a cell, either from a goods model or from a cost that also prints held over
 * needed. The cell keeps whichever object it was given, and on click sends that object up the
 * hierarchy as "ClickItemHandler".
 */
using UnityEngine;
using bralania.god.common;
using bralania.god.package;
using bralania.god.basal;

public class ShowEquipItemController : MonoBehaviour
{
    public GameObject bg;
    public GameObject iconContainer;
    public GameObject numLabel;
    private GameObject icon;
    /// <summary>
    /// Holds either a GoodsModel or a DemandResult, whichever overload ran last; it is the payload
    /// sent on click.
    /// </summary>
    private object data;

    public void UpdateByData(GoodsModel model)
    {
        data = model;
        // The background sprite name comes from the item quality, lowercased after "equip_".
        this.bg.GetComponent<UISprite>().spriteName = "equip_" + Enums.GetName(model.GetQuality()).ToLower();

        if (this.icon != null)
        {
            // The previous icon is handed back to the asset system before a new one is made, so
            // repeated updates do not stack icons.
            God.AS.Back(this.icon);
        }

        UIWidget widget = this.iconContainer.GetComponent<UIWidget>();
        // The icon is sized and layered to match the container widget.
        this.icon = God.IconManager.GetUIIcon(model.ItemID, widget.width, widget.height, widget.depth);
        GodUnityUtil.AddChildAndReset(this.icon, this.iconContainer);
    }

    public void UpdateByData(DemandResult cost)
    {
        data = cost;
        GoodsModel model = cost.GetItemModel<GoodsModel>();
        this.bg.GetComponent<UISprite>().spriteName = "equip_" + Enums.GetName(model.GetQuality()).ToLower();

        if (this.icon != null)
        {
            God.AS.Back(this.icon);
        }

        UIWidget widget = this.iconContainer.GetComponent<UIWidget>();
        this.icon = God.IconManager.GetUIIcon(cost.GetItemID(), widget.width, widget.height, widget.depth);
        GodUnityUtil.AddChildAndReset(this.icon, this.iconContainer);

        // The count is white when the cost is satisfied and red when it is short.
        if (cost.IsSatisfy())
        {
            GodUnityUtil.SetLabelText(this.numLabel, cost.GetCurrentValue() + "/" + cost.GetExpectValue(), GodColor.WHITE, UILabel.Effect.Shadow);
        }
        else
        {
            GodUnityUtil.SetLabelText(this.numLabel, cost.GetCurrentValue() + "/" + cost.GetExpectValue(), GodColor.RED, UILabel.Effect.Shadow);
        }
    }

    private void OnClick()
    {
        // Receivers on this object or any parent handle the click; without one, nothing happens
        // and no error is raised.
        this.gameObject.SendMessageUpwards("ClickItemHandler", data, SendMessageOptions.DontRequireReceiver);
    }
}
