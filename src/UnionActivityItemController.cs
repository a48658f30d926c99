/*
 * Drives one row of the union activities list, which is either the union feast or, for any other
 * type, the union war entry. For the feast, OnEnable asks UnionService for the feast state, and
 * GetUnionFeastCallback turns the owner's IsOpenFeast and IsRewardedFeast flags into the button
 * label. The click handler then reads that label back to choose between opening and claiming.
 * Opening goes through a confirm box whose sure action checks BuildExp against FeastCost before
 * calling HoldFeast; claiming calls Feasting. For the war type, the button opens the war view when
 * that activity is open, and a second button opens a formation.
 */
using UnityEngine;
using bralania.god.common;
using bralania.god.basal;
using System;
using bralania.god.server;
using bralania.god.main;
using bralania.god.union;
using bralania.god.manor;

class UnionActivityItemController : MonoBehaviour
{
    public GameObject desc;
    public GameObject descBtn;
    public GameObject openBtn;
    public GameObject openFormationBtn;
    public GameObject openLabel;

    /// <summary>
    /// Every branch in this class tests only for UNION_FEAST, so any other value takes the war
    /// path.
    /// </summary>
    public UnionActivityType type;

    /// <summary>
    /// Disabling this collider is what stops further clicks once the feast reward has been claimed.
    /// </summary>
    BoxCollider openBtnBC;

    /// <summary>
    /// Set when the confirm box is opened and read later by SureOpenBtnHandler and
    /// HoldFeastCallback, so the check and the local deduction both use the cost that was shown to
    /// the user.
    /// </summary>
    int FeastCost { get; set; }

    void Start()
    {
        openBtnBC = openBtn.GetComponent<BoxCollider>();
        if (type == UnionActivityType.UNION_FEAST)
        {
            desc.SetLabelText("10:00-22:00可开启", GodColor.BROWN);
        }
        else
        {
            desc.SetLabelText("每周二、 五18:00可进入", GodColor.BROWN);
        }
    }

    void OnEnable()
    {
        // The handlers are assigned with =, which replaces any earlier delegate, so enabling the
        // row again does not stack handlers.
        UIEventListener.Get(descBtn).onClick = OnClickDescBtnHandler;
        UIEventListener.Get(openBtn).onClick = OnClickOpenBtnHandler;
        // OnEnable runs before Start on the first activation, so the collider may not be cached
        // yet at this point.
        if (openBtnBC == null)
        {
            openBtnBC = openBtn.GetComponent<BoxCollider>();
        }
        if (type == UnionActivityType.UNION_FEAST)
        {
            // The feast state is requested again each time the row becomes active, and the label
            // changes only when the reply arrives.
            God.GetService<UnionService>().GetUnionFeast(GetUnionFeastCallback);
        }
        else
        {
            UIEventListener.Get(openFormationBtn).onClick = OnClickOpenFormationBtnHandler;
        }
    }

    void OnClickOpenBtnHandler(GameObject obj)
    {
        if (type == UnionActivityType.UNION_FEAST)
        {
            // The label text doubles as the feast state. "开启" (open) sends the open flow and "领取"
            // (claim) sends the claim flow. Any other text, such as the claimed text or the label
            // before the reply arrives, makes the click do nothing.
            if (openLabel.GetLabelText() == "开启")
            {
                God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
                //只有会长和副会长才能开启
                if (Owner.SelfIsChairMan() || Owner.SelfIsViceChairMan())
                {
                    // The cost is the expected value of the first cost demand on the owner's
                    // FeastCost.
                    FeastCost = Owner.FeastCost.GetFirstCostDemandResult().GetExpectValue();
                    string co = "开启盛宴需要消耗{0}点公会建设并确保大多数成员在线\n是否确定？";
                    System.Action onSureBtnHandler = SureOpenBtnHandler;
                    // The box receives the formatted message and the sure callback packed in an
                    // object array, and the callback runs only if the user confirms.
                    ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.DEFAULT_BOX, new object[]
                    {
                    string.Format(co, FeastCost),
                    onSureBtnHandler
                    });
                }
                else
                {
                    MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("只有会长和副会长方可开启哦"));
                }
            }
            else if (openLabel.GetLabelText() == "领取")
            {
                God.AudioManager.PlayAudio(GodAudioName.COMMON_RECEIVE);
                God.GetService<UnionService>().Feasting(FeastingSuccCallback);
            }
        }
        else
        {
            God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
            // The war view opens only when the manor activity owner reports UNION_WAR as open;
            // otherwise a short label tip is shown.
            if (DomainUtil.ManorActivityOwner.IsOpen(ManorMenuType.UNION_WAR))
            {
                God.ViewManager.OpenView(ViewKeys.UNION_WAR_VIEW);
            }
            else
            {
                GodUnityUtil.ShowLabelTip("公会战未开启");
            }
        }
    }

    void OnClickOpenFormationBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_OPENUI);

        Attr attr = new Attr();
        // A fixed formation id is passed to the formation owner under the key "formationID".
        attr.Set("formationID", 1022001300);
        DomainUtil.FormationOwner.OpenFormation(attr);
    }

    void FeastingSuccCallback(GodResponse response)
    {
        if (response.Succeed)
        {
            openLabel.SetLabelText("已领取", UILabel.Effect.Shadow);
            openBtnBC.enabled = false;
        }
    }

    void GetUnionFeastCallback(GodResponse response)
    {
        if (response.Succeed)
        {
            // There are three outcomes. Open and not rewarded gives the claim text with the button
            // enabled. Open and rewarded gives the claimed text with the button disabled. Not open
            // gives the open text with the button enabled.
            if (Owner.IsOpenFeast)
            {
                if (!Owner.IsRewardedFeast)
                {
                    openLabel.SetLabelText("领取", UILabel.Effect.Shadow);
                    openBtnBC.enabled = true;
                }
                else
                {
                    openLabel.SetLabelText("已领取", UILabel.Effect.Shadow);
                    openBtnBC.enabled = false;
                }
            }
            else
            {
                openLabel.SetLabelText("开启", UILabel.Effect.Shadow);
                openBtnBC.enabled = true;
            }
        }
    }

    void SureOpenBtnHandler()
    {
        // The check uses the locally cached BuildExp before any request is made. For example,
        // BuildExp 500 and FeastCost 300 sends HoldFeast, while BuildExp 200 only shows the tip.
        if (Owner.BuildExp >= FeastCost)
        {
            God.GetService<UnionService>().HoldFeast(HoldFeastCallback);
        }
        else
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("公会建设不足"));
        }
    }

    void HoldFeastCallback(GodResponse response)
    {
        if (response.Succeed)
        {
            // On success, the feast activity flag is set and the cost is subtracted from the
            // cached BuildExp (500 - 300 = 200) without refetching. The label switches to the
            // claim text, so the next click goes to Feasting.
            DomainUtil.ManorActivityOwner.SetOpen(ManorMenuType.UNION_FEAST, true);
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("开启成功"));
            Owner.BuildExp = Owner.BuildExp - FeastCost;
            openLabel.SetLabelText("领取", UILabel.Effect.Shadow);
        }
    }

    void OnClickDescBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        // The explanation panel loads asynchronously, and LoadCallback receives the created
        // instance.
        God.AS.Load<GameObject>(UnionAssetBundleName.UNION_ACTIVITY, "UnionActivityExplainPanel", LoadCallback);
    }

    void LoadCallback(GameObject obj)
    {
        // The panel's Type is set before the pop box opens, so it explains the same activity as
        // this row.
        obj.GetComponent<UnionActivityExplainController>().Type = type;
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Trigger(this, RequestPopBoxOpenArgs.Create(1, obj));
    }

    /// <summary>
    /// Reads the shared union domain on each access, so it always reflects the current DomainUtil
    /// value.
    /// </summary>
    UnionOwner Owner
    {
        get
        {
            return DomainUtil.UnionOwner;
        }
    }
}
