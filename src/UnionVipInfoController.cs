/*
 * Draws a VIP level as a row of digit sprites. Setting VipLevel flags a change. The next Update
 * creates or reuses one item under grid for each decimal digit, repositions the grid and sets each
 * sprite name to "vip" followed by that digit.
 */
using System.Collections.Generic;
using bralania.core;
using UnityEngine;
using bralania.god.common;
using bralania.god.main;
using bralania.god.union;

internal class UnionVipInfoController : MonoBehaviour {

    public GameObject vipLevel;
    public GameObject grid;

    private List<GameObject> itemList;

    private int level;

    public int VipLevel {
        get { return level;}
        set{
            level = value;
            isChanged = true;
        }
    }

    private bool isChanged;
    private UIGrid uiGrid;
    
	void Start () {
	    this.uiGrid = grid.GetComponent<UIGrid>();
	}
	
	void Update () {
        if (isChanged)
        {
            isChanged = false;
            // For example, level 12 yields two items with sprite names "vip1" and "vip2".
            var str = this.level.ToString();
            this.itemList = GodUnityUtil.GetShowGameObjectList(vipLevel, str.Length, this.itemList, this.grid );
            uiGrid.Reposition();
            for (int i = 0; i < str.Length; i++)
            {
                this.itemList[i].GetComponent<UISprite>().spriteName = "vip" + str.Substring(i, 1);
            }
        }
	}
}
