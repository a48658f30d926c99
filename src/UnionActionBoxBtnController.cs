/*
 * Labels one action button: setting UnionActionType stores the type and writes its description to
 * the label, so the text follows each assignment.
 */
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;

class UnionActionBoxBtnController : MonoBehaviour
{
    public GameObject label;

    private UnionActionType unionActionType;

    public UnionActionType UnionActionType
    {
        get { return unionActionType; }
        set
        {
            unionActionType = value;
            GodUnityUtil.SetLabelText(label, UnionActionTypes.GetDesc(unionActionType), GodColor.WHITE, UILabel.Effect.Shadow);
        }
    }
}
