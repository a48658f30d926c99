/*
 * Fills the upgrade box from the selected VIP model each time it is enabled. OnEnable raises a
 * flag, and the next Update sets the level sprite and writes each right description into a row.
 * Rows come from a pool that starts with rightItem itself and grows with clones kept for later
 * refreshes. The table is then laid out again and the scroll view reset.
 */
using UnityEngine;
using System.Collections.Generic;

using bralania.god.player;

public class VIPLevelUpgradeBoxController : MonoBehaviour {

    public GameObject levelIcon;
    public GameObject scrollView;
    public GameObject table;

    public GameObject rightItem;

    List<GameObject> vipRightItemList;

    bool changed = false;

    // Use this for initialization
	void Start () {
        // Unity runs Start before the first Update, so the pool exists before the refresh that
        // OnEnable requests.
        vipRightItemList = new List<GameObject>();
        vipRightItemList.Add(rightItem);
	}

    void OnEnable()
    {
        changed = true;
    }
	
	// Update is called once per frame
	void Update () {
        if (changed)
        {
            var vipModel = DomainUtil.VIPOwner.SelectedModel;
            levelIcon.GetComponent<UISprite>().spriteName = "huang_" + vipModel.Level;
            
            var listCount = vipModel.RightDescList.Count;
            // Rows already in the pool are reused by index before any new ones are made.
            var itemCount = vipRightItemList.Count;
            for (int i = 0; i < listCount; i++)
            {
                var item = vipModel.RightDescList[i];
                GameObject gObj;
                if (i < itemCount)
                {
                    gObj = vipRightItemList[i];
                }
                else
                {
                    // When the pool is short, rightItem is cloned; three descriptions with one
                    // pooled row create two clones.
                    gObj = Instantiate(rightItem) as GameObject;
                    vipRightItemList.Add(gObj);
                }
                var trans = gObj.transform;
                trans.parent = table.transform;
                // Reparenting keeps world scale, so local scale is reset to match the template.
                trans.localScale = Vector3.one;
                gObj.GetComponent<VIPRightInfoController>().UpdateByData(item);
            }

            // The table lays out the updated rows, and the scroll view then goes back to its
            // start.
            table.GetComponent<UITable>().Reposition();
            scrollView.GetComponent<UIScrollView>().ResetPosition();

            changed = false;
        }
	}

    public void CloseBtnClickHandler()
    {
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Trigger(this, new RequestPopBoxCloseArgs(1));
    }
}
