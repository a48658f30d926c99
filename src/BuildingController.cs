/*
 * Drives one clickable building on the manor map. A short press becomes a building-click event, or
 * a tip naming the unlock level when the building's function is still locked, and the building can
 * be swapped between its normal and scenery look. While enabled it listens for player level-ups
 * and for the guide mask view opening or closing, and each of these restarts a fiber that loads a
 * bubble box once, waits for the guide mask to close and for a start delay, then shows the box.
 * ManorController calls ShowBuilding, UnShowBuilding, OpenBuilding and CheckShowRedPoint on it,
 * and disabling the object stops the bubble.
 */
using System.Collections;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.contentTip;
using bralania.god.main;
using bralania.god.manor;
using bralania.god.module;
using bralania.god.shop;
using UnityEngine;

public class BuildingController : MonoBehaviour
{
    /// <summary>
    /// Matched against ids from ManorController and manor events, and cast to BuildingType to look
    /// up bubble data.
    /// </summary>
    public int id;
    /// <summary>
    /// A click raises the building-click event only when this system is open; OpenBuilding colors
    /// the name from the same state.
    /// </summary>
    public GodFuncSys funcSysType;
    //对应的模块开放级别
    public GameObject nameCard;
    //名字框
    public GameObject name;
    //名字
    public SpriteRenderer scenery;
    //背景
    public SpriteRenderer building;

    public ContentTipType contentTipType;
    //对应的内容小红点
    public GameObject redPoint;

    /// <summary>
    /// Horizontal drag allowance in pixels, shared by every building because it is static. It stays
    /// 0 if the parameter lookup throws, and then any horizontal movement cancels a click.
    /// </summary>
    private static int RANGE = 0;
    /// <summary>
    /// True from mouse-down until the release consumes it or a drag cancels it.
    /// </summary>
    private bool pressed;
    private Vector3 downPos;

    private Sprite buildingSprite;
    //建筑图
    private Sprite scenerySprite;
    //背景图
    private BoxCollider gameObjBC;
    private SpriteRenderer nameSR;
    private GameObject bubbleBox;
    /// <summary>
    /// Handle from God.RunFiber; a value above 0 means a bubble fiber may still be pending, so it
    /// is stopped before a new one starts or on disable.
    /// </summary>
    private uint bubbleID;

    void Start()
    {
        // The lookup runs only while RANGE is 0, so the first building to start usually fills it
        // for all; a parameter value of 0 makes every Start query again.
        if (RANGE == 0)
        {
            try
            {
                RANGE = God.GetPValue().GetInt("BUILDING_CLICK_RANGE", 0);
            }
            catch (System.Exception) { }
        }
    }

    void OnEnable()
    {
        // These subscriptions are paired with the removals in OnDisable, so hidden buildings
        // receive no events.
        PlayerEventsEX.GetPlayerEvents(God.Context).onPlayerUpgraded.Add(OnPlayerUpgradedHandler);
        God.Events.View.onOpened.Add(ViewOpenedHandler);
        God.Events.View.onClosed.Add(ViewClosedHandler);

        // Enabling, including the SetActive(true) in ShowBuilding, re-evaluates the bubble.
        ShowBubble();
    }

    void OnDisable()
    {
        PlayerEventsEX.GetPlayerEvents(God.Context).onPlayerUpgraded.Remove(OnPlayerUpgradedHandler);
        God.Events.View.onOpened.Remove(ViewOpenedHandler);
        God.Events.View.onClosed.Remove(ViewClosedHandler);

        // Stopping the fiber here keeps a pending DoBubble from showing the box while the building
        // is hidden.
        if (bubbleID > 0)
        {
            God.StopFiber(bubbleID);
        }
        if (bubbleBox != null)
        {
            bubbleBox.SetActive(false);
        }
    }

    void OnMouseDown()
    {
        pressed = true;
        downPos = Input.mousePosition;
    }

    void OnMouseDrag()
    {
        // Only x movement counts: with RANGE 10 and a press at x 100, reaching x 115 (15 > 10)
        // cancels the click, while vertical motion never does.
        if (Mathf.Abs((Input.mousePosition - downPos).x) > RANGE)
        {
            pressed = false;
        }
    }

    void OnMouseUp()
    {
        if (pressed)
        {
            // Releases over UI widgets or under a blocking view are ignored, but pressed is still
            // cleared below.
            if (!UICamera.Raycast(Input.mousePosition) && !God.ViewManager.IsBlocking())
            {
                God.AudioManager.PlayAudio(GodAudioName.COMMON_OPENUI, false);
                FuncSysOwner sysOwner = DomainUtil.FuncSysOwner;
                if (sysOwner.IsOpen(funcSysType))
                {
                    ManorEventsEX.GetManorEvents(God.Context).onBuildingClick.Trigger(this, BuildingClickArgs.Create(new BuildingInfo(id)));
                }
                else
                {
                    // Locked: the tip is built from the system's open level and description, e.g.
                    // level 10 gives "10级开放" followed by the description and "系统".
                    FuncSysModel model = sysOwner.GetFuncSysModel(funcSysType);
                    int needLevel = model.OpenLevel;
                    string name = model.Desc;
                    string tipsText = string.Format("{0}级开放{1}系统", needLevel, name);
                    MainEventsEx.GetMainEvents(God.Context).
                    onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create(tipsText, 1.5f));
                }
            }

            // Cleared on every release that followed a press, so a later release without a new
            // mouse-down does nothing.
            pressed = false;
        }
    }

    public void ShowBuilding()
    {
        // The original sprites and collider are cached on first use from either method, before any
        // sprite swap, so later toggles can restore them.
        if (buildingSprite == null)
        {
            buildingSprite = this.gameObject.GetComponent<SpriteRenderer>().sprite;
        }

        if (scenerySprite == null)
        {
            scenerySprite = scenery.GetComponent<SpriteRenderer>().sprite;
        }

        if (gameObjBC == null)
        {
            gameObjBC = this.gameObject.GetComponent<BoxCollider>();
        }


        gameObjBC.enabled = true;
        nameCard.SetActive(true);
        OpenBuilding(true);

        building.sprite = buildingSprite;
        gameObject.SetActive(true);
    }

    public void UnShowBuilding()
    {
        if (buildingSprite == null)
        {
            buildingSprite = this.gameObject.GetComponent<SpriteRenderer>().sprite;
        }

        if (scenerySprite == null)
        {
            scenerySprite = scenery.GetComponent<SpriteRenderer>().sprite;
        }

        if (gameObjBC == null)
        {
            gameObjBC = this.gameObject.GetComponent<BoxCollider>();
        }

        // Disabling the collider and name card stops clicks; deactivating the object also runs
        // OnDisable, which stops the bubble.
        gameObjBC.enabled = false;
        nameCard.SetActive(false);
        OpenBuilding(false);

        building.sprite = scenerySprite;
        this.gameObject.SetActive(false);
    }

    public void OpenBuilding(bool isOpen)
    {
        if (nameSR == null)
        {
            nameSR = name.GetComponent<SpriteRenderer>();
        }
        if (isOpen)
        {
            nameSR.color = GodColors.GetColor(GodColor.YELLOW);
        }
        else
        {
            nameSR.color = GodColors.GetColor(GodColor.LIGHT_GREY);
        }
    }

    public void CheckShowRedPoint(bool b)
    {
        // The red point is optional; buildings without one ignore the call.
        if (redPoint != null)
        {
            redPoint.SetActive(b);
        }
    }

    private void OnPlayerUpgradedHandler(bralania.core.EventInfo<PlayerUpgradedArgs, object> info)
    {
        // Whether the bubble shows depends on the player's level, so it is checked again after an
        // upgrade.
        ShowBubble();
    }

    private void ViewOpenedHandler(bralania.core.EventInfo<ViewEventArgs, View> info)
    {
        View view = info.Sender;
        if (view.Key.Equals(ViewKeys.GUIDE_MASK_VIEW))
        {
            ShowBubble();
        }
    }

    private void ViewClosedHandler(bralania.core.EventInfo<ViewEventArgs, View> info)
    {
        View view = info.Sender;
        if (view.Key.Equals(ViewKeys.GUIDE_MASK_VIEW))
        {
            ShowBubble();
        }
    }

    private void ShowBubble()
    {
        // Any previous bubble is cancelled and hidden first, so each building has at most one
        // pending bubble.
        if (bubbleID > 0)
        {
            God.StopFiber(bubbleID);
        }
        if (bubbleBox != null)
        {
            bubbleBox.SetActive(false);
        }

        BuildingType type = (BuildingType)id;
        BuildingBubbleInfoOwner owner = DomainUtil.BuildingBubbleInfoOwner;
        if (owner.HasBubbleInfo(type))
        {
            BuildingBubbleInfo info = owner.GetBubbleInfo(type);
            // The bubble appears only at or below the limit: with LimitLevel 5 it shows at level 5
            // but not at 6.
            if (DomainUtil.Player.Level <= info.LimitLevel)
            {
                bubbleID = God.RunFiber(DoBubble(info));
            }
        }
    }

    private IEnumerator DoBubble(BuildingBubbleInfo info)
    {
        // The box is loaded and attached only on the first run; later runs reuse it, and its
        // controller keeps the info passed on that first run.
        if (bubbleBox == null)
        {
            CResult<GameObject> result = God.AS.Load<GameObject>(ManorAssetBundleName.BASIC, "ManorBubbleBox");
            yield return result;
            bubbleBox = result.Result;
            GodUnityUtil.AddChild(this.gameObject, bubbleBox);

            // All three axes are overwritten, so the box always sits at the same local offset
            // under the building.
            Vector3 v3 = transform.localPosition;
            v3.x = 0.2f;
            v3.y = -0.75f;
            v3.z = -3f;
            bubbleBox.transform.localPosition = v3;

            ManorBubbleBoxController controller = bubbleBox.GetComponent<ManorBubbleBoxController>();
            controller.UpdateByData(info);
            bubbleBox.SetActive(false);
        }

        // Polls every frame while the guide mask is open, so the bubble never appears under it.
        while (God.ViewManager.IsOpened(ViewKeys.GUIDE_MASK_VIEW))
        {
            yield return null;
        }

        yield return new WaitForSeconds(info.StartInterval);
        bubbleBox.SetActive(true);
    }
}
