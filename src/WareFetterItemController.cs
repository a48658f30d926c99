/*
 * Fills one row of the fetter list with the ware's name and icon and the fetter's title and
 * description. FighterWare marks the row dirty for Update, while SetFetterInfo writes the fetter
 * text at once and reads FighterWare, so the ware must be assigned first.
 */
using UnityEngine;
using bralania.god.ware;
using bralania.god.basal;
using bralania.god.common;
using System.Text;
using bralania.god.domain;

class WareFetterItemController : MonoBehaviour
{
    public GameObject nameLabel;
    public GameObject titleLabel;
    public GameObject descLabel;
    public GameObject wareIcon;

    private FighterWare fighterWare;
    private bool isChanged;

    private WareFetterIconController wareFetterIconController;

    void Start()
    {
        wareFetterIconController = wareIcon.GetComponent<WareFetterIconController>();
    }

    void Update()
    {
        if (isChanged)
        {
            isChanged = false;
            GodUnityUtil.SetLabelText(nameLabel, fighterWare.WareModel.Name, GodColor.YELLOW, UILabel.Effect.Shadow);
            // Forwarding the ware lets the icon controller redraw itself in its own Update.
            wareFetterIconController.FighterWare = FighterWare;
        }
    }

    public FighterWare FighterWare
    {
        set
        {
            fighterWare = value;
            isChanged = true;
        }
        get
        {
            return fighterWare;
        }
    }

    public void SetFetterInfo(FetterModel model)
    {
        GodUnityUtil.SetLabelText(titleLabel, model.Title, FighterWare.IsActivate()?GodColor.WHITE:GodColor.BLACK, UILabel.Effect.Shadow);
        // The description and every ability share the activation colour. A newline follows each
        // ability but not the description, so the first ability continues on the description's
        // line.
        StringBuilder builder = new StringBuilder();
        builder.Append(GodUnityUtil.GetAndSetColorStr(model.Desc, FighterWare.IsActivate() ? GodColor.WHITE : GodColor.BLACK));
        foreach (var item in model.GetAbilityList())
        {
            builder.Append(GodUnityUtil.GetAndSetColorStr(item.GetPercentDesc(), FighterWare.IsActivate() ? GodColor.WHITE : GodColor.BLACK));
            builder.Append("\n");
        }
        GodUnityUtil.SetLabelText(descLabel, builder.ToString(), UILabel.Effect.Shadow);
    }
}
