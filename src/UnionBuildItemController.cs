/*
 * Shows one build option in the build panel. When the panel assigns UnionBuildModel, Update sets
 * the title and icon sprites from the build type, formats the description, and enables or disables
 * the buttons from the remaining build-times resource. Only the coin button shows for PRIMARY, and
 * only the diamond button shows for other types. Both buttons call BuildAction, which sends
 * BuildUnion with the model's action id. On success it raises onBuildTip with this GameObject as
 * sender, so the panel can read the model back.
 */
using UnityEngine;
using bralania.god.union;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.server;
using bralania.god.main;

class UnionBuildItemController : MonoBehaviour
{
    public GameObject title;
    public GameObject desc;
    public GameObject coinBuildBtn;
    public GameObject diamondBuildBtn;
    public GameObject icon;
    
    UnionBuildModel unionBuildModel;

    bool isChanged;

    UISprite titleUIS;
    UISprite iconUIS;
    BoxCollider coinBuildBtnBC;
    BoxCollider diamondBuildBtnBC;
    UIButton coinBuildBtnUIB;
    UIButton diamondBuildBtnUIB;
    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(coinBuildBtn).onClick = OnClickCoinBuildBtnHandler;
        UIEventListener.Get(diamondBuildBtn).onClick = OnClickDiamondBuildBtnHandler;
        titleUIS = title.GetComponent<UISprite>();
        iconUIS = icon.GetComponent<UISprite>();
        coinBuildBtnBC = coinBuildBtn.GetComponent<BoxCollider>();
        diamondBuildBtnBC = diamondBuildBtn.GetComponent<BoxCollider>();
        coinBuildBtnUIB = coinBuildBtn.GetComponent<UIButton>();
        diamondBuildBtnUIB = diamondBuildBtn.GetComponent<UIButton>();
       
    }

    void OnClickDiamondBuildBtnHandler(GameObject obj)
    {
        BuildAction();
    }

    void OnClickCoinBuildBtnHandler(GameObject obj)
    {
        BuildAction();
    }

    void BuildAction()
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        // With no build times left, the click plays the sound and sends nothing.
        if (GetUnionBuildCount() > 0)
        {
            God.GetService<UnionService>().BuildUnion(UnionBuildModel.GetBuildActionID(), BuildSuccCallback);
        }
        else
        {
        }
    }



    int GetUnionBuildCount()
    {
        return DomainUtil.ResourceOwner.GetResourceByType(ResourcesType.UNION_BUILD_TIMES).Number;
    }

    void BuildSuccCallback(GodResponse response)
    {
        if(response.Succeed)
        {
            // The sender must be the GameObject, because the panel casts Sender to GameObject to
            // reach this component.
            UnionEventsEx.GetUnionEvents(God.Context).onBuildTip.Trigger(this.gameObject, null);
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (isChanged)
        {
            isChanged = false;
            // The sprite names end in the enum's integer value; for example, a type with value 2
            // gives "BuildTitle2" and "BuildingIcon2".
            titleUIS.spriteName = "BuildTitle" + (int)UnionBuildModel.GetUnionBuildType();
            iconUIS.spriteName = "BuildingIcon" + (int)UnionBuildModel.GetUnionBuildType();
            // Desc is used as a format string: {0} takes the first cost's expected value, {1}
            // AddBuild, and {2} AddContribution.
            string str = string.Format(UnionBuildModel.Desc, UnionBuildModel.GetFirstCostDemanResult().GetExpectValue(), UnionBuildModel.AddBuild, UnionBuildModel.AddContribution);
            desc.SetLabelText(str, UILabel.Effect.Shadow);
            // The collider blocks clicks and the UIButton state only changes the look. Both use
            // the count read at this redraw and are refreshed only when the model is assigned
            // again.
            coinBuildBtnBC.enabled = GetUnionBuildCount()>0;
            diamondBuildBtnBC.enabled = GetUnionBuildCount()>0;
            coinBuildBtn.SetActive(UnionBuildModel.GetUnionBuildType() == UnionBuildType.PRIMARY);
            diamondBuildBtn.SetActive(UnionBuildModel.GetUnionBuildType()!=UnionBuildType.PRIMARY);
            if (GetUnionBuildCount() > 0)
            { 
                coinBuildBtnUIB.state = UIButtonColor.State.Normal; 
                diamondBuildBtnUIB.state = UIButtonColor.State.Normal; 
            }
            else
            {
                coinBuildBtnUIB.state = UIButtonColor.State.Disabled;
                diamondBuildBtnUIB.state = UIButtonColor.State.Disabled;
            }
            
        }


    }

    public UnionBuildModel UnionBuildModel
    {
        get
        {
            return unionBuildModel;
        }
        set
        {
            unionBuildModel = value;
            isChanged = true;
        }
    }


}
