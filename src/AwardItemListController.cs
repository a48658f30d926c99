/*
 * Lays out copies of an AwardItemController template as a row or column for one AwardPack. Setting
 * AwardPack to a pack not equal to the current one reuses or creates item objects, hooks each
 * item's layout callback and assigns its award. Each assignment triggers ResetPositionCallback.
 * That callback stacks all active items from the origin, downward by height when Vertical or
 * rightward by width otherwise, resizes this widget to the total and then fires
 * ResetPositionFinish.
 */
using System.Collections.Generic;
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;

internal class AwardItemListController : MonoBehaviour
{
    public GameObject awardIns;

    private AwardPack awardPack;

    private List<GameObject> awardItemList = new List<GameObject>();

    private void Awake()
    {
        // The template itself stays hidden; only the copies made by GetShowGameObjectList are
        // displayed.
        awardIns.SetActive(false);
    }

    public AwardPack AwardPack
    {
        get { return awardPack; }
        set
        {
            // Assigning a pack equal to the current one does nothing, so repeats cause no rebuild
            // or relayout.
            if (!value.Equals(awardPack))
            {
                awardPack = value;
                UpdateAwardItems();
            }
        }
    }

    public System.Action ResetPositionFinish { private get; set; }
    
    private void UpdateAwardItems()
    {
        awardItemList = GodUnityUtil.GetShowGameObjectList(awardIns, awardPack.AwardNum(), awardItemList, gameObject, false);
        if (awardPack.HasAward())
        {
            for (int i = 0; i < awardPack.AwardNum(); i++)
            {
                AwardItemController ctrl = awardItemList[i].GetComponent<AwardItemController>();
                // The callback is hooked before the Award is set, because setting the Award is
                // what runs the layout pass.
                ctrl.ResetPositionCallback = ResetPositionCallback;
                ctrl.Award = awardPack.GetAwardList()[i];
            }
        }
    }

    private void ResetPositionCallback()
    {
        if (Vertical)
        {
            int y = 0;
            foreach (GameObject obj in awardItemList)
            {
                if (obj.activeSelf)
                {
                    obj.transform.localPosition = new Vector2(0, y);
                    y -= obj.GetComponent<AwardItemController>().Height;
                }
            }
            // y ends at or below zero. Example: items of height 60 and 40 sit at 0 and -60, and
            // the widget height becomes 100.
            gameObject.GetComponent<UIWidget>().height = -y;
        }
        else
        {
            int x = 0;
            foreach (GameObject obj in awardItemList)
            {
                if (obj.activeSelf)
                {
                    obj.transform.localPosition = new Vector2(x, 0);
                    x += obj.GetComponent<AwardItemController>().Width;
                }
            }
            // Example: items of width 115 and 90 sit at x 0 and 115, and the widget width becomes
            // 205.
            gameObject.GetComponent<UIWidget>().width = x;
        }
        if(ResetPositionFinish != null)
            ResetPositionFinish();
        

    }

    public int Width
    {
        get
        {
            return gameObject.GetComponent<UIWidget>().width;
        }
    }

    /// <summary>
    /// Read during every layout pass, so it should be set before AwardPack is assigned.
    /// </summary>
    public bool Vertical { get; set; }
}
