/*
 * Fills a scrollable grid with handbook entries for one category at a time and updates a count
 * label and slider. Fighters and totems get FighterModel cells, and equipment gets GoodsModel
 * cells. The owning panel calls Reset first, which sets Page to 1 and OnePageNum to 8 and
 * deactivates every cell, and then calls one of the Set...Data methods. Each Set method sorts its
 * source list, sizes the matching cell list through GodUnityUtil.GetShowGameObjectList,
 * repositions the grid and hands one model to each cell controller. The prev and next buttons
 * scroll the view by a fixed delta; Page itself is only ever set in Reset.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.handbook;
using bralania.god.package;

class HandbookListPanelController : MonoBehaviour
{
    public GameObject valueLabel;
    public GameObject progressBar;
    public GameObject prevBtn;
    public GameObject nextBtn;
    public GameObject grid;
    public GameObject fighterItem;
    public GameObject euqipItem;
    public GameObject fightBtn;
    public GameObject equipBtn;
    public GameObject totemBtn;
    public GameObject scrollView;

    /// <summary>
    /// One cell list per kind. Each call to GetShowGameObjectList receives the current list, and
    /// the field is replaced by the list it returns.
    /// </summary>
    private List<GameObject> fighterItemList = new List<GameObject>();
    private List<GameObject> equipItemList = new List<GameObject>();

    void Awake()
    {
        AddHandler();
    }

    private void AddHandler()
    {
        UIEventListener.Get(prevBtn).onClick = OnClickPrevBtnHandler;
        UIEventListener.Get(nextBtn).onClick = OnClickNextBtnHandler;
    }

    private void OnClickNextBtnHandler(GameObject obj = null)
    {
        NextPage();
    }

    private void OnClickPrevBtnHandler(GameObject obj = null)
    {
        PrevPage();
    }

    private void PrevPage()
    {
        ScrollPanel(-10f);
    }

    private void NextPage()
    {
        ScrollPanel(10f);
    }

    /// <summary>
    /// Releases any press on the UIScrollView and then scrolls it by delta. PrevPage passes -10 and
    /// NextPage passes +10.
    /// </summary>
    private void ScrollPanel(float delta)
    {
        scrollView.GetComponent<UIScrollView>().Press(false);
        scrollView.GetComponent<UIScrollView>().Scroll(delta);
    }

    /// <summary>
    /// Only Reset sets this, to 8. TotalPage divides by it, so Reset has to run before TotalPage is
    /// read.
    /// </summary>
    public int OnePageNum { get; private set; }

    public int Page { get; private set; }

    /// <summary>
    /// The branch follows the tab toggles: the fighter toggle counts GENERAL models, the equip
    /// toggle counts EQUIP goods, and anything else counts TOTEM models. For example, 17 models
    /// with OnePageNum 8 gives Ceiling(2.125) = 3 pages.
    /// </summary>
    public int TotalPage
    {
        get
        {
            if (fightBtn.GetComponent<UIToggle>().value)
            {
                return (int)Math.Ceiling((double)GetFighterOwner().GetFighterModelList(GodItemType.GENERAL).Count / OnePageNum);
            }
            else if (equipBtn.GetComponent<UIToggle>().value)
            {
                return (int)Math.Ceiling((double)(GetGoodsOwner().GetGoodsModelByType(GoodsType.EQUIP).Count) / OnePageNum);   
            }
            else
            {
                return (int)Math.Ceiling((double)(GetFighterOwner().GetFighterModelList(GodItemType.TOTEM).Count) /  OnePageNum);
            }
        }
    }

    public void SetFighterOrTotemData(GodItemType itemType,FighterType fighterType)
    {
        // Both cell lists are first requested with a count of 0, because both kinds of cell share
        // the same grid.
        HideAllItem();

        List<FighterModel> fighterHadGetedList = GetFighterOwner().GetFighterModelList(itemType);

        fighterHadGetedList.Sort(CompareByID);

        fighterItemList = GodUnityUtil.GetShowGameObjectList(fighterItem, fighterHadGetedList.Count, fighterItemList, grid,false);
        grid.GetComponent<UIGrid>().Reposition();
        
        // The loop indexes fighterItemList by position, so it relies on the returned list holding
        // at least fighterHadGetedList.Count cells.
        for (int i = 0; i < fighterHadGetedList.Count; i++)
        {
            fighterItemList[i].GetComponent<HandbookFighterController>().UpdateData(fighterHadGetedList[i]);
        }

        // The label reads owned/total. Owned is the number of fighters of fighterType actually
        // held, and total is the number of models of itemType. For example, 5 of 12 shows "5/12"
        // and sets the slider to about 0.417.
        SetProgressBar(GetFighterOwner().GetFighterList(fighterType).Count, fighterHadGetedList.Count);
    }

    private void SetProgressBar(int ownerNum, int totalNum)
    {
        GodUnityUtil.SetLabelText(valueLabel, ownerNum + "/" + totalNum, UILabel.Effect.Shadow);
        
        // Casting to float before dividing makes 5/12 give about 0.417 instead of the integer
        // result 0.
        progressBar.GetComponent<UISlider>().value = (float)ownerNum / totalNum;
    }

    private void HideAllItem()
    {
        equipItemList = GodUnityUtil.GetShowGameObjectList(euqipItem, 0,equipItemList, grid,false);
        fighterItemList = GodUnityUtil.GetShowGameObjectList(fighterItem, 0,fighterItemList, grid,false);
    }

    /// <summary>
    /// This is a subtraction comparer, so ItemIDs 3 and 7 give -4 and 3 sorts first.
    /// </summary>
    private int CompareByID(FighterModel a, FighterModel b)
    {
        return a.ItemID - b.ItemID;
    }

    public void SetEquipData()
    {
        HideAllItem();

        List<GoodsModel> haveGetEquipList = GetGoodsOwner().GetGoodsModelByType(GoodsType.EQUIP);
        
        // Equipment is sorted by ascending UseLevel, so lower-level items come first in the grid.
        haveGetEquipList.Sort(CompareByLevel);
        
        equipItemList = GodUnityUtil.GetShowGameObjectList(euqipItem, haveGetEquipList.Count, equipItemList, grid,false);
        grid.GetComponent<UIGrid>().Reposition();
        for (int i = 0; i < haveGetEquipList.Count; i++)
        {
            equipItemList[i].GetComponent<HandbookEquipController>().UpdateData(haveGetEquipList[i]);
        }

        // The owned count comes from HandBookOwner's collected-ID list, and the total from the
        // equipment goods models.
        SetProgressBar(GetHandBookOwner().HadGetedEquipNum(),haveGetEquipList.Count);
    }
    
    private int CompareByLevel(GoodsModel a, GoodsModel b)
    {
        return a.UseLevel - b.UseLevel;
    }

    public void Reset()
    {
        Page = 1;
        OnePageNum = 8;
        foreach (GameObject gameObject in fighterItemList)
        {
            gameObject.SetActive(false);
        }
        foreach (GameObject gameObject in equipItemList)
        {
            gameObject.SetActive(false);
        }
        ResetScrollBar();
    }

    private void ResetScrollBar()
    {
        // NGUI scrolling moves the clip offset and the local position together, so both are zeroed
        // to show the first cells again.
        scrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0f,0f);
        scrollView.transform.localPosition = new Vector3(0f,0f);
    }

    private GoodsOwner GetGoodsOwner()
    {
        return DomainUtil.GoodsOwner;
    }

    private FighterOwner GetFighterOwner()
    {
        return DomainUtil.FighterOwner;
    }

    private HandBookOwner GetHandBookOwner()
    {
        return God.GetDomain<HandBookOwner>();
    }
}
