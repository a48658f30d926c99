/*
 * Shows the VIP panel: a list with one item per VIP level and, for the selected level, its level
 * number, description and right descriptions. OnEnable picks the player's level (or 1) and marks
 * the panel dirty, and SelectLevel marks it dirty again. Update then rebuilds the selected level's
 * view once per flagged frame.
 */
using UnityEngine;
using bralania.god.player;
using System.Collections.Generic;
using bralania.god.common;

public class VIPInfoController : MonoBehaviour {
	public GameObject levelIcon;
	public GameObject levelIcon1;
	
	public GameObject vipInfoScrollView;
	public GameObject vipInfoGrid;
	public GameObject vipInfoLabel;
	public GameObject vipInfoItem;
	
	public GameObject vipScrollView;
	public GameObject vipGrid;
	public GameObject vipItem;
	
	
	private List<GameObject> vipItemList;
	private List<GameObject> vipRightItemList;
	
	private bool changed = false;
	
	// Use this for initialization
	void Start () {
		vipItemList = new List<GameObject>();
		// The scene's template item doubles as level 1, and its copies cover levels 2 through
		// MaxVIPLevel.
		vipItem.GetComponent<VIPLevelItemController>().UpdateByData(1);
		vipItemList.Add(vipItem);
		
		for(int i = 1; i < DomainUtil.VIPOwner.MaxVIPLevel; i++)
		{
			GameObject item = (GameObject)Instantiate(vipItem);
			vipItemList.Add(item);
			Transform t = item.transform;
			vipGrid.GetComponent<UIGrid>().AddChild(t);
			t.localScale = Vector3.one;
			item.GetComponent<VIPLevelItemController>().UpdateByData(i + 1);
		}
		
		vipRightItemList = new List<GameObject>();
		vipRightItemList.Add(vipInfoItem);
	}
		
	// Update is called once per frame
	void Update () {
		if(changed)
		{
			VIPLevelModel model = DomainUtil.VIPOwner.SelectedModel;
			
			foreach(GameObject item in vipItemList)
			{
				item.GetComponent<VIPLevelItemController>().Select();
			}
			
			// Level digits map to sprites: level 12 shows lv_1 and lv_2 with the icon at x = -50,
			// while level 5 shows lv_5 alone at x = -40.
			char[] chars = model.Level.ToString().ToCharArray();
			levelIcon.GetComponent<UISprite>().spriteName = "lv_" + chars[0];
			Vector3 pos = levelIcon.transform.localPosition;
			if(chars.Length > 1)
			{
				levelIcon1.SetActive(true);
				levelIcon1.GetComponent<UISprite>().spriteName = "lv_" + chars[1];
				pos.x = -50;
			}
			else
			{
				pos.x = -40;
				levelIcon1.SetActive(false);
			}
			levelIcon.transform.localPosition = pos;
			
			GodUnityUtil.SetLabelText(vipInfoLabel, model.Desc, UILabel.Effect.Shadow);
			
			int descLength = model.RightDescList.Count;
			int itemLength = vipRightItemList.Count;
			// Right-description items are pooled: existing ones are reused, extra ones are
			// instantiated, and those past descLength are hidden.
			for(int i = 0; i < descLength; i++)
			{
				string desc = model.RightDescList[i];
				GameObject item;
				if(i < itemLength)
				{
					item = vipRightItemList[i];
				}
				else
				{
					item = (GameObject)Instantiate(vipInfoItem);
					vipRightItemList.Add(item);
				}
				item.SetActive(true);
				Transform t = item.transform;
				vipInfoGrid.GetComponent<UIGrid>().AddChild(t);
				t.localScale = Vector3.one;
				item.GetComponent<VIPRightInfoController>().UpdateByData(desc);
			}
			if(itemLength > descLength)
			{
				for(int i = descLength; i < itemLength; i++)
				{
					GameObject item = vipRightItemList[i];
					item.SetActive(false);
				}
			}
			vipInfoGrid.GetComponent<UIGrid>().Reposition();
			
			vipInfoScrollView.GetComponent<UIScrollView>().ResetPosition();
			
			changed = false;
		}
	}
	
	void OnEnable()
	{
		// Falls back to level 1 when the player has no VIP level, so a level is always selected.
		DomainUtil.VIPOwner.SelectedVIPLevel = 1;
		if(DomainUtil.VIPOwner.Level > 0)
		{
			DomainUtil.VIPOwner.SelectedVIPLevel = DomainUtil.VIPOwner.Level;
		}
		
		vipScrollView.GetComponent<UIScrollView>().ResetPosition();
		changed = true;
	}
	
	public void SelectLevel()
	{
		changed = true;
	}
}
