/*
 * Scrolls the manor's two-layer map horizontally and keeps its buildings in step with game state.
 * Init runs once: it reads widths and limits from the parameter table, derives the far-layer
 * ratio, sets each building's name color and red point, shows or hides the two shop buildings,
 * subscribes to manor, content-tip and guide events, and sets the start position. Update turns
 * presses on scene colliders into drags and releases into a decaying fling. Every movement goes
 * through UpdatePositionX, which clamps the near layer and moves the far layer by ratio.
 */
using System.Collections;
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.contentTip;
using bralania.god.shop;
using UnityEngine;

using FuncSysOwner = bralania.god.module.FuncSysOwner;
using BuildingType = bralania.god.manor.BuildingType;

public class ManorController : MonoBehaviour
{
    //加载指定背景图分辨率
    private const int DEFAULT_WIDTH_NEAR = 2756;
    /// <summary>
    /// With these defaults, ratio is (2590 - 1280) / (2756 - 1280) = 1310 / 1476 ≈ 0.8875.
    /// </summary>
    private const int DEFAULT_WIDTH_FAR = 2590;

    public GameObject farLayer;
    public GameObject nearLayer;
    public List<GameObject> buildingList;

    private Transform farLayerTrans;
    private Transform nearLayerTrans;

    /// <summary>
    /// True from a press that hit a collider until the mouse is released; while it is true, the
    /// near layer follows the pointer.
    /// </summary>
    private bool draged;
    private Vector3 offset = Vector3.zero;

    private uint coroutineID;
    //控制左右极限
    private int nearWidth = DEFAULT_WIDTH_NEAR;
    private int farWidth = DEFAULT_WIDTH_FAR;
    //解决左右移动左右边没画够问题，近景为1280，算出像素误差，再换算为单位误差
    private float ratio;
    /// <summary>
    /// Serves both as the fling threshold and as the per-frame speed decrement.
    /// </summary>
    private float padValue;
    /// <summary>
    /// The left limit is positive and the right negative; these defaults match a near width of 2756
    /// with no extra margin.
    /// </summary>
    private float leftLimitX = 7.38f;
    private float rightLimitX = -7.38f;

    private float downX;
    private float downTime;
    private float speedX;

    /// <summary>
    /// Guards Init and keeps Update idle until setup is done.
    /// </summary>
    private bool inited;

    public void Init()
    {
        if (!inited)
        {
            farLayerTrans = farLayer.transform;
            nearLayerTrans = nearLayer.transform;
            //从参数表读取参数
            try
            {
                // A throwing lookup skips the rest of this block, leaving the later fields at
                // their defaults.
                padValue = God.GetPValue().GetInt("MANOR_SPEED_PAD_VALUE", 0);
                nearWidth = God.GetPValue().GetInt("MANOR_WIDTH_NEAR", 0);
                farWidth = God.GetPValue().GetInt("MANOR_WIDTH_FAR", 0);

                // Half the width beyond 1280, minus a margin, divided by 100 to get units: 2756
                // gives (2756 - 1280) / 2 = 738, and 738 - 0 = 738, so 7.38. The halving is
                // integer division, so an odd difference loses half a pixel.
                leftLimitX = ((nearWidth - 1280) / 2 - God.GetPValue().GetFloat("MANOR_DRAG_LEFT_LIMIT", 0f)) / 100f;
                rightLimitX = -((nearWidth - 1280) / 2 - God.GetPValue().GetFloat("MANOR_DRAG_RIGHT_LIMIT", 0f)) / 100f;
            }
            catch (System.Exception) { }

            //解决左右移动左右边没画够问题，近景为1280，算出像素误差，再换算为单位误差
            ratio = (float)(farWidth - 1280) / (float)(nearWidth - 1280);

            //设置建筑开放,遮罩时解锁动画
            FuncSysOwner owner = DomainUtil.FuncSysOwner;
            // Locked buildings get the grey name color and red points reflect the current content
            // tips; later changes arrive through the events below.
            foreach (GameObject building in buildingList)
            {
                BuildingController bc = building.GetComponent<BuildingController>();
                GodFuncSys funcSysType = bc.funcSysType;
                bc.OpenBuilding(owner.IsOpen(funcSysType));

                ContentTipType contentTipType = bc.contentTipType;
                bc.CheckShowRedPoint(GodContentTipTypes.IsShowTip(contentTipType));
            }

            ShopOwner shopOwner = DomainUtil.ShopOwner;

            // Each shop building is shown only while its shop is appearing; an id missing from
            // buildingList is ignored.
            int msID = God.GetPValue().GetInt("MYSTICAL_SHOP_BUILDING_ID", 0);
            if (shopOwner.IsAppear(ShopType.MYSTICAL))
            {
                ShowBuilding(msID);
            }
            else
            {
                UnShowBuilding(msID);
            }

            int bmID = God.GetPValue().GetInt("BLACK_MARKET_BUILDING_ID", 0);
            if (shopOwner.IsAppear(ShopType.BLACK))
            {
                ShowBuilding(bmID);
            }
            else
            {
                UnShowBuilding(bmID);
            }

            ManorEventsEX.GetManorEvents(God.Context).onOpenModule.Add(OnOpenModuleHandler);
            ManorEventsEX.GetManorEvents(God.Context).onShowBuilding.Add(OnShowBuildingHandler);
            ManorEventsEX.GetManorEvents(God.Context).onUnShowBuilding.Add(OnUnShowBuildingHandler);
            ContentTipEventsEx.GetContentTipEvents(God.Context).onContentTip.Add(OnContentTipHandler);
            God.Events.Guide.onBuildingShowed.Add(BuildingShowedHandler);
            //滑动到市场位置
            UpdatePositionX(2.01f);

            // Set last, so Update does nothing until everything above has run.
            inited = true;
        }
    }

    private void OnContentTipHandler(bralania.core.EventInfo<ContentTipEventArgs, object> info)
    {
        ContentTipType type = info.Args.Type;
        BuildingController controller = FindBuilding(type);
        // Only the first building with that tip type is updated; if none matches, the event is
        // ignored.
        if (controller)
        {
            CheckShowRedPoint(controller, info.Args.IsShow);
        }
    }

    private void CheckShowRedPoint(BuildingController controller, bool b)
    {
        controller.CheckShowRedPoint(b);
    }

    private void OnUnShowBuildingHandler(bralania.core.EventInfo<ShowBuildingArgs, object> info)
    {
        UnShowBuilding(info.Args.ID);
    }

    /// <summary>
    /// Returns the first match in buildingList order, or null.
    /// </summary>
    private BuildingController FindBuilding(ContentTipType type)
    {
        foreach (GameObject building in buildingList)
        {
            BuildingController controller = building.GetComponent<BuildingController>();
            if (controller.contentTipType.Equals(type))
            {
                return controller;
            }
        }
        return null;
    }

    private BuildingController FindBuilding(int id)
    {
        foreach (GameObject building in buildingList)
        {
            BuildingController controller = building.GetComponent<BuildingController>();
            if (controller.id.Equals(id))
            {
                return controller;
            }
        }
        return null;
    }

    private void UnShowBuilding(int id)
    {
        if (FindBuilding(id) != null)
        {
            FindBuilding(id).UnShowBuilding();
        }
    }

    private void OnShowBuildingHandler(bralania.core.EventInfo<ShowBuildingArgs, object> info)
    {
        ShowBuilding(info.Args.ID);
    }

    private void ShowBuilding(int id)
    {
        if (FindBuilding(id) != null)
        {
            FindBuilding(id).ShowBuilding();
        }
    }

    private void StopCoroutine()
    {
        if (coroutineID > 0)
        {
            God.StopFiber(coroutineID);
            coroutineID = 0;
        }
    }

    private void OnOpenModuleHandler(bralania.core.EventInfo<FuncSycArgs, object> info)
    {
        StopCoroutine();
        God.RunFiber(DelayOpenBuilding(info.Args.FuncSysList));
    }

    private IEnumerator DelayOpenBuilding(List<int> list)
    {
        // Buildings change color 0.2 seconds after the event. Every building whose funcSysType
        // appears in the list is marked open, so several can open at once.
        yield return new WaitForSeconds(0.2f);
        foreach (int funcSysTypeID in list)
        {
            foreach (GameObject building in buildingList)
            {
                BuildingController controller = building.GetComponent<BuildingController>();
                if (((GodFuncSys)funcSysTypeID).Equals(controller.funcSysType))
                {
                    controller.OpenBuilding(true);
                }
            }
        }
    }

    private void Update()
    {
        if (!inited)
        {
            return;
        }

        //拖拽
        if (draged)
        {
            //将屏幕坐标转换到spriteSkew（0，0）点的坐标位置，以鼠标开始拖拽时ndx
            Vector3 spritePos = God.MainCamera.ScreenToWorldPoint(Input.mousePosition - offset);

            //按ratio比例移动，y值不变
            UpdatePositionX(spritePos.x);
        }
        else if (Input.GetButtonDown("Fire1"))
        {
            // A missing ViewManager counts as not blocking.
            bool isBlocking = false;
            if (God.ViewManager != null)
            {
                isBlocking = God.ViewManager.IsBlocking();
            }

            // Presses in battle, under a blocking view or over UI are ignored entirely, so neither
            // a drag nor a fling starts.
            if (!God.IsInBattle && !isBlocking && !UICamera.Raycast(Input.mousePosition))
            {
                RaycastHit hit;
                Ray ray = God.MainCamera.ScreenPointToRay(Input.mousePosition);

                // Any collider hit starts a drag; offset keeps the grabbed point under the pointer
                // as the layer follows.
                if (Physics.Raycast(ray, out hit))
                {
                    draged = true;

                    //offset保存鼠标位置和spriteSkew（0，0）点坐标的差值
                    offset = Input.mousePosition - God.MainCamera.WorldToScreenPoint(nearLayerTrans.position);
                }

                //当点击按钮时，速度置为零
                speedX = 0;
                // Recorded even when the ray hits nothing, so a press on empty space still yields
                // a fling on release.
                downX = God.MainCamera.ScreenToWorldPoint(Input.mousePosition).x;
                downTime = Time.time;
            }
        }
        if (Input.GetButtonUp("Fire1"))
        {
            // downX of 0 means no press is recorded, so a release after an ignored press leaves
            // speedX unchanged.
            if (downX != 0)
            {
                //鼠标按下和抬起之间的位移量
                float deltaX = God.MainCamera.ScreenToWorldPoint(Input.mousePosition).x - downX;

                //按下和抬起的时间
                float deltaTime = Time.time - downTime;
                //速度 = 路程/时间
                speedX = deltaX / deltaTime;

                //每完成一次拖动，downX必须清空
                downX = 0;
            }
            // Every release ends dragging, including releases after ignored presses.
            draged = false;
        }

        //当速度大于缓冲值
        if (speedX > padValue || speedX < -padValue)
        {
            //获取远景的位移
            Vector3 pos = nearLayerTrans.localPosition;

            //根据速度移动
            pos.x += speedX * Time.deltaTime;

            // With padValue 2 and speed 9, the layers move for four frames as speed drops 9, 7, 5,
            // 3 to 1, which no longer exceeds 2. With padValue 0 the speed never decays, and the
            // layers keep moving until a limit clamps them.
            UpdatePositionX(pos.x);
            //速度减去缓冲值
            if (speedX > 0)
            {
                speedX -= padValue;
            }
            else
            {
                speedX += padValue;
            }
        }
    }

    private void UpdatePositionX(float positionX)
    {
        // Clamps to [rightLimitX, leftLimitX]; with limits of ±7.38, an input of 10 becomes 7.38.
        if (positionX > leftLimitX)
        {
            positionX = leftLimitX;
        }

        if (positionX < rightLimitX)
        {
            positionX = rightLimitX;
        }

        Vector3 pos = nearLayerTrans.localPosition;
        pos.x = positionX;
        nearLayerTrans.localPosition = pos;

        pos = farLayerTrans.localPosition;
        // The far layer gets the clamped value times ratio, e.g. 7.38 × 0.8875 ≈ 6.55, so it moves
        // less than the near layer.
        positionX *= ratio;
        pos.x = positionX;
        farLayerTrans.localPosition = pos;
    }

    private void BuildingShowedHandler(bralania.core.EventInfo<GuideArgs, object> info)
    {
        // The guide step named in the args supplies the building type string, which is converted
        // to the enum and then to an id.
        GuideStep gs = GodArgs.Using<GuideArgs>(info.Args, args => God.GuideManager.GetGuideStep(args.GuideStepID));

        int buildingID = (int)Enums.ToEnum<BuildingType>(gs.BuildingType);
        foreach (GameObject building in buildingList)
        {
            BuildingController bc = building.GetComponent<BuildingController>();
            if (bc.id.Equals(buildingID))
            {
                // Centers the building by moving the near layer opposite its local x, scaled by
                // the layer's x scale: a building at x 3 with scale 1 gives -3, which is still
                // clamped to the limits.
                UpdatePositionX(-building.transform.localPosition.x * nearLayerTrans.localScale.x);
            }
        }
    }
}
