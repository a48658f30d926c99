/*
 * Lists the union's members. When the union info domain changes, the handler reassigns UnionOwner
 * from DomainUtil, which flags a redraw. The next Update builds one reused row per member, passes
 * each row the owner and its member info, and then resets the scroll view.
 */
using UnityEngine;
using System;
using bralania.core;
using bralania.god.common;
using System.Collections.Generic;
using bralania.god.union;

class UnionMemberPanelController : MonoBehaviour
{
	public GameObject memberListGrid;
	public GameObject memberItem;
	public GameObject scrollView;
	
	private List<GameObject> itemList;
	private UnionOwner unionOwner;
	private bool isChanged = false;
	private UIGrid uiGrid;
	private UIScrollView uiSV;
	
	void OnEnable()
	{
		// GetComponent is called here, not uiSV, because OnEnable runs before Start on first
		// activation, when uiSV is still unset.
		scrollView.GetComponent<UIScrollView>().ResetPosition();
        UnionEvents events = God.Context.GetUnionEvents();
        events.onChangedUnionInfoDomain.Add(OnChangedUnionInfoHandler);
        
    }
    
    void OnDisable()
    {
        UnionEvents events = God.Context.GetUnionEvents();
        events.onChangedUnionInfoDomain.Remove(OnChangedUnionInfoHandler);
    }
    
    void OnChangedUnionInfoHandler(EventInfo<EventArgs, object> info) {
        UnionOwner = DomainUtil.UnionOwner;
    }
	
	
	
	void Start () 
	{
		uiGrid = memberListGrid.GetComponent<UIGrid>();
		uiSV = scrollView.GetComponent<UIScrollView>();
	}
	
	
	
	void Update () 
	{
		if(isChanged)
		{
			isChanged = false;
			
			// unionOwner comes from the last assignment; the redraw needs it to be non-null.
			List<UnionMemberInfo> list = unionOwner.GetUnionMemberInfoList();
			itemList = memberItem.GetShowGameObjectList(list.Count,itemList, memberListGrid, false);
			uiGrid.Reposition();
			
			for(int i = 0; i < list.Count; ++i)
			{
				UnionMemberItemController controller = itemList[i].GetComponent<UnionMemberItemController>();
				// Each row gets the owner so its action box can check the viewer's position.
				controller.UnionOwner = unionOwner;
				controller.UnionMemberInfo = list[i];
			}
			// Reset after the rows are filled so the view fits the new list length.
			uiSV.ResetPosition();
		}
	}
	
	
	
	public UnionOwner UnionOwner
	{
		get
		{
			return unionOwner;
		}
		
		set
		{
			unionOwner = value;
			
			isChanged = true;
		}
	}
}
