/*
 * Drives the activity panel. On enable it shows the coin and diamond counts, wires click and
 * domain-event handlers, refreshes red points and asks the mission and activity services for data.
 * The first Update after enabling selects the first open activity that has a tip. A frame later it
 * shows only the buttons whose activity is open and re-lays out the grid. btnList, typeList,
 * contentTipTypeList and redPointList are read as parallel lists by index, so their inspector
 * order must line up. Domain events keep red points and currency labels current until OnDisable
 * unsubscribes.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using bralania.core;
using bralania.god.activity;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.server;
using bralania.god.mission;
using bralania.god.main;
using bralania.god.player;
using bralania.god.contentTip;

public class ActivityController : MonoBehaviour
{
    public GameObject closeBtn;
    /// <summary>
    /// One button per entry of typeList, at the same index; it must hold at least as many entries
    /// as typeList and contentTipTypeList.
    /// </summary>
    public List<GameObject> btnList;
    public List<ActivityType> typeList;
    public List<ContentTipType> contentTipTypeList;
    /// <summary>
    /// One red-point marker per entry of contentTipTypeList, matched by index.
    /// </summary>
    public List<GameObject> redPointList;
    public GameObject coinLabel;
    public GameObject buyCoin;
    public GameObject diamondLabel;
    public GameObject buyDiamond;
    public GameObject btnIns;
    public GameObject btnGrid;
    public GameObject btnScrollView;
    public GameObject btnScrollBar;

    /// <summary>
    /// Set by OnEnable and consumed by the next Update, so tab selection runs once per enable,
    /// after all OnEnable work. DirectSelectTab clears it so an explicit selection is not replaced.
    /// </summary>
    private bool open;
    /// <summary>
    /// Raised one frame after the scroll bar value changes, so the scroll view repositions on the
    /// following Update.
    /// </summary>
    private bool updateScrollBar;

    private void Update()
    {
        if (open)
        {
            open = false;
            SelectActivity();
            CheckOpen();
        }

        if (updateScrollBar)
        {
            updateScrollBar = false;
            btnScrollView.GetComponent<UIScrollView>().UpdatePosition();
        }
    }

    private void CheckOpen()
    {
        God.RunFiber(SetBtnActive(), 1);
    }

    /// <summary>
    /// Waits one frame, then shows each button only while its activity is open. For closed ones it
    /// also turns off the first toggled object, so a hidden tab does not keep its active-state
    /// visual. The grid is repositioned afterwards to lay out the changed set of visible buttons.
    /// </summary>
    private IEnumerator SetBtnActive()
    {
        yield return null;
        for (int i = 0; i < typeList.Count; i++)
        {
            btnList[i].SetActive(typeList[i].IsOpen());
            if (!typeList[i].IsOpen())
            {
                btnList[i].GetComponent<UIToggledObjects>().activate[0].SetActive(false);
            }
        }
        btnGrid.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Picks the first activity, in typeList order, that is both open and has a tip. If none
    /// qualifies, no tab is selected here.
    /// </summary>
    private void SelectActivity()
    {
        foreach (ActivityType type in typeList)
        {
            if (type.IsOpen() && type.IsShowTip())
            {
                SelectTab(type);
                break;
            }
        }
    }

    private void UpdateCoin()
    {
        int num = DomainUtil.ResourceOwner.GetResourceNum(ResourcesType.COIN);
        coinLabel.SetLabelText(num.ToString(), GodColor.YELLOW, UILabel.Effect.Shadow);
    }

    private void UpdateDiamond()
    {
        int num = DomainUtil.ResourceOwner.GetResourceNum(ResourcesType.DIAMOND);
        diamondLabel.SetLabelText(num.ToString(), GodColor.BLUE, UILabel.Effect.Shadow);
    }

    void Awake()
    {

    }

    /// <summary>
    /// Handlers are attached before the service requests are sent, so change events triggered by
    /// their responses are handled. Setting open makes the next Update perform tab selection.
    /// </summary>
    void OnEnable()
    {
        UpdateCoin();
        UpdateDiamond();
        AddHandler();
        UpdateRedPoint();
        open = true;
        GetActivityTime();
        GetActivitySwitch();
    }

    private void InitActivity()
    {
        List<GodTabItemType> typeList = new List<GodTabItemType>();
        List<ActivityModel> activityList = new List<ActivityModel>();
        btnList = GodUnityUtil.GetShowGameObjectList(btnIns, activityList.Count, btnList, btnGrid, false);
        for (int i = 0; i < activityList.Count; i++)
        {
            btnList[i].GetComponent<ActivityBtnController>().UpdateModel(activityList[i]);
            typeList.Add(activityList[i].GodTabItemType);
        }
        btnGrid.GetComponent<UIGrid>().Reposition();
        gameObject.GetComponent<GodTabController>().ResetItemTypeList(typeList);
    }

    private void GetActivityTime()
    {
        God.GetService<MissionService>().GetMissionPack(3, null);
        God.GetService<MissionService>().GetMissionPack(4, null);
    }

    private void GetActivitySwitch()
    {
        God.GetService<ActivityService>().GetActivitySwitches(null);
    }

    /// <summary>
    /// Click handlers are assigned with =, which replaces any earlier one, so repeated enables do
    /// not stack them. The four domain-event subscriptions use Add and are undone in OnDisable.
    /// </summary>
    private void AddHandler()
    {
        UIEventListener.Get(buyCoin).onClick = OnClickBuyCoinHandler;
        UIEventListener.Get(buyDiamond).onClick = OnClickBuyDiamondHandler;
        UIEventListener.Get(closeBtn).onClick = CloseHandler;
        foreach (GameObject btn in btnList)
        {
            UIEventListener.Get(btn).onClick = ClickBtnHandler;
        }
        God.Context.GetMainEvents().onResourceChanged.Add(OnResourceChangedHandler);
        God.Context.GetContentTipEvents().onContentTip.Add(ContentTipHandler);
        God.Context.GetActivityEvents().GetOnSignOwnerChange().Add(SignOwnerChange);
        God.Context.GetMissionEvents().GetOnMissionOwnerChange().Add(MissionOwnerChange);
    }

    private void SignOwnerChange(EventInfo<EventArgs, object> info)
    {
        UpdateRedPoint();
    }

    private void MissionOwnerChange(EventInfo<EventArgs, object> info)
    {
        UpdateRedPoint();
    }

    /// <summary>
    /// Only tip changes for the types this panel lists refresh the red points; all others are
    /// ignored.
    /// </summary>
    private void ContentTipHandler(EventInfo<ContentTipEventArgs, object> info)
    {
        if(contentTipTypeList.Contains(info.Args.Type))
        {
            UpdateRedPoint();
        }
    }

    private void OnClickBuyCoinHandler(GameObject obj)
    {
        ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.BUY_RES_BOX, ResourcesType.COIN);
    }

    private void OnClickBuyDiamondHandler(GameObject obj)
    {
        DomainUtil.VIPOwner.OpenVIPView(VIPViewType.CHARGE);
    }

    /// <summary>
    /// Coin and diamond are refreshed separately; changes to any other resource are ignored.
    /// </summary>
    private void OnResourceChangedHandler(EventInfo<ResourceChangedArgs, object> info)
    {
        if(info.Args.GetResourcesType().Equals(ResourcesType.COIN))
        {
            UpdateCoin();
        }
        else if(info.Args.GetResourcesType().Equals(ResourcesType.DIAMOND))
        {
            UpdateDiamond();
        }
    }

    private void ClickBtnHandler(GameObject btn)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_TABLE, false);
    }

    /// <summary>
    /// Entry point for other code to open a specific tab. Clearing open keeps a pending automatic
    /// selection in Update from overriding it, and CheckOpen still refreshes button visibility.
    /// </summary>
    public void DirectSelectTab(ActivityType type)
    {
        open = false;
        SelectTab(type);
        CheckOpen();
    }

    /// <summary>
    /// Does nothing for a closed type. Otherwise i is the index in the full typeList, used for the
    /// tab manager and btnList, while j is the index among open types only. That index matches the
    /// button's position once closed buttons are hidden. The scroll bar is set to j divided by the
    /// number of open types, plus a small offset unless at the start. With five open types and the
    /// third selected, 2/5 = 0.4 becomes 0.43, while the first stays at 0.
    /// </summary>
    private void SelectTab(ActivityType type)
    {
        if (type.IsOpen())
        {
            for (int i = 0; i < typeList.Count; i++)
            {
                if (type.Equals(typeList[i]))
                {
                    GodTabManager.Get().SelectTab(GodTabType.ACTIVITY, i);
                    ClickBtnHandler(btnList[i]);
                    // OpenTypeList is rebuilt on each access, re-evaluating every IsOpen check.
                    for(int j=0;j<OpenTypeList.Count;j++)
                    {
                        if(type.Equals(OpenTypeList[j]))
                        {
                            float value = ((float)j) / OpenTypeList.Count;
                            if (!value.Equals(0f))
                            {
                                value += 0.03f;
                            }
                            btnScrollBar.GetComponent<UIScrollBar>().value = value;
                            // The scroll view update is not done here; it is deferred through
                            // UpdateScrollBar and the next Update, after the new scroll bar value
                            // is set.
                            God.RunFiber(UpdateScrollBar(), 1);
                            break;
                        }
                    }
                    break;
                }
            }
        }
    }

    private IEnumerator UpdateScrollBar()
    {
        yield return null;
        updateScrollBar = true;
    }

    /// <summary>
    /// The subset of typeList whose IsOpen returns true, kept in typeList order.
    /// </summary>
    private List<ActivityType> OpenTypeList
    {
        get
        {
            List<ActivityType> list = new List<ActivityType>();
            foreach (ActivityType type in typeList)
            {
                if (type.IsOpen())
                {
                    list.Add(type);
                }
            }
            return list;
        }
    }

    private void CloseHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_RETURN, false);
        God.ViewManager.CloseView(ViewKeys.ACTIVITY_VIEW);
    }

    void OnDisable()
    {
        God.Context.GetMainEvents().onResourceChanged.Remove(OnResourceChangedHandler);
        God.Context.GetContentTipEvents().onContentTip.Remove(ContentTipHandler);
        God.Context.GetActivityEvents().GetOnSignOwnerChange().Remove(SignOwnerChange);
        God.Context.GetMissionEvents().GetOnMissionOwnerChange().Remove(MissionOwnerChange);
    }

    /// <summary>
    /// Index i pairs contentTipTypeList, btnList and redPointList. Red points of hidden buttons are
    /// left as they were.
    /// </summary>
    private void UpdateRedPoint()
    {

        for (int i = 0; i < contentTipTypeList.Count; i++)
        {
            if (btnList[i].activeSelf)
            {
                redPointList[i].SetActive(GodContentTipTypes.IsShowTip(contentTipTypeList[i]));
            }
        }
    }
}
