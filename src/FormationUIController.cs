/*
 * Drives the formation screen's roster list. Tab toggles store a category in curTab, and Update
 * rebuilds a pooled list of FormationerItemController rows from the FormationOwner domain whenever
 * the changed flag is set. OnEnable validates the current formation and subscribes to fighter and
 * formation owner-change events, which also set changed; it then queues a delayed selection of the
 * first formation tab. OnDisable removes the same handlers. Rows are never destroyed, only reused
 * or hidden, so formationItemList only grows.
 */
using UnityEngine;
using System.Collections;
using bralania.god.main;
using bralania.god.basal;
using bralania.god.formation;
using System.Collections.Generic;
using bralania.god.fighter;
using dto;
using bralania.god.common;
using System;
using bralania.core;
using bralania.god.domain;

public class FormationUIController : MonoBehaviour 
{
	public GameObject allBtn;
	public GameObject shieldBtnL;
	public GameObject outputBtn;
	public GameObject aidBtn;
	public GameObject totemBtn;
	
	public GameObject allBtnLabel;
	public GameObject shieldBtnLabel;
	public GameObject outputBtnLabel;
	public GameObject aidBtnLabel;
	public GameObject totemBtnLabel;

	public GameObject formationerScrollView;
	public GameObject formationerContainer;
	public GameObject formationerItem;
	/// <summary>
	/// Row pool. Index i shows the i-th entry of the current list, and entries past that list's
	/// length stay inactive.
	/// </summary>
	private List<GameObject> formationItemList;

	/// <summary>
	/// Selected category. 0 lists every fighter and -1 lists totems; any other value is cast to
	/// FightAdept, and the tab handlers set 1, 2 and 3.
	/// </summary>
	private int curTab;
	/// <summary>
	/// Dirty flag. Handlers only set it and the rebuild happens in the next Update, so several
	/// events in one frame cost one rebuild.
	/// </summary>
	private bool changed;
	
	private void Start()
	{
		formationItemList = new List<GameObject>();
	}
	
	private void OnEnable()
	{
		// Clears slots of the current formation whose fighters can no longer be placed, before the
		// list is drawn.
		DomainUtil.FormationOwner.GetCurFormation().Check();
		FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Add(this.OwnerChangedHandler);
		FormationEventsEX.GetFormationEvents(God.Context).onFormationOwnerChanged.Add(this.OwnerChangedHandler);
		this.formationerScrollView.GetComponent<UIScrollView>().ResetPosition();
		// SelectTab yields once, so tab 0 of the formation tab group is selected on a later frame
		// rather than during enabling.
		God.RunFiber(SelectTab, 0);
		changed = true;
	}
	
	private void OnDisable()
	{
		FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Remove(this.OwnerChangedHandler);
		FormationEventsEX.GetFormationEvents(God.Context).onFormationOwnerChanged.Remove(this.OwnerChangedHandler);
	}
	
	private void Update()
	{
		if(changed)
		{
			FormationOwner owner = God.GetDomain<FormationOwner>();
			List<Formationer> formationerList;
			if(curTab == 0) {
				formationerList = owner.GetAllFighterList();
			} else if (curTab == -1) {
				formationerList = owner.GetTotemList();
			} else {
				formationerList = owner.GetGeneralList((FightAdept)curTab);
			}
			Transform itemTransform;
			UIGrid grid = this.formationerContainer.GetComponent<UIGrid>();
			int preNum = formationItemList.Count;
			int curNum = formationerList.Count;
			GameObject item;
			// Pooled rows are refilled first and only the shortfall is instantiated. With 5 pooled
			// and 7 entries, rows 0 to 4 are refilled and two are created; with 3 entries, rows 0
			// to 2 are refilled and the loop below hides rows 3 and 4.
			for(int i = 0; i < curNum; i++)
			{
				Formationer formationer = formationerList[i];
				if(i < preNum) {
					item = formationItemList[i];
				} else {
					item = Instantiate (this.formationerItem) as GameObject;
					formationItemList.Add(item);
				}
				item.SetActive(true);
				item.GetComponent<FormationerItemController>().UpdateByData(formationer);
				itemTransform = item.transform;
				grid.AddChild (itemTransform);
				// Scale is reset after AddChild so every row, new or reused, ends at unit scale
				// under the grid.
				itemTransform.localScale = Vector3.one;
			}
			if(preNum > curNum) {
				for(int i = curNum; i < preNum; i++) {
					item = formationItemList[i];
					item.SetActive(false);
				}
			}
			
			// Rows are 170 high when the current formation shows HP and MP bars and 150 otherwise,
			// matching the bars each row toggles.
			if(!FormationIDS.ShowHP(owner.GetCurFormation().GetFormationID()))
			{
				grid.cellHeight = 150f;
			}
			else
			{
				grid.cellHeight = 170f;
			}
			grid.Reposition();
			
			changed = false;
		}
	}
	
	private void OwnerChangedHandler(EventInfo<System.EventArgs, object> info)
	{
		changed = true;
	}

	public void CloseBtnClickHandler() 
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_RETURN, false);
		God.ViewManager.CloseView(ViewKeys.FORMATION_VIEW);
		DomainUtil.FormationOwner.ResetFormation();
	}

	public void change2AllTab(GameObject obj) 
	{
		// All five tab handlers share this pattern. When the toggle turns on, they set curTab,
		// reset the scroll view and mark the list dirty, and the label moves to x = -5 in pale
		// white. When it turns off, the label returns to x = 5 in white. Only x changes; y and z
		// keep their read values.
		UIToggle button = obj.GetComponent<UIToggle>();
		Vector3 btnLabelPos = this.allBtnLabel.transform.localPosition;
		UILabel label = allBtnLabel.GetComponent<UILabel>();
		if (button.value) {
			this.formationerScrollView.GetComponent<UIScrollView>().ResetPosition();
			this.curTab = 0;
			changed = true;
			btnLabelPos.x = -5f;
			label.color = GodColors.GetColor(GodColor.PALE_WHITE);
		} else {
			btnLabelPos.x = 5f;
			label.color = Color.white;
		}
		this.allBtnLabel.transform.localPosition = btnLabelPos;
	}

	public void change2OutputTab(GameObject obj) 
	{
		UIToggle button = obj.GetComponent<UIToggle>();
		Vector3 btnLabelPos = this.outputBtnLabel.transform.localPosition;
		UILabel label = outputBtnLabel.GetComponent<UILabel>();
		if (button.value) {
			this.curTab = 3;
			this.formationerScrollView.GetComponent<UIScrollView>().ResetPosition();
			changed = true;
			btnLabelPos.x = -5f;
			label.color = GodColors.GetColor(GodColor.PALE_WHITE);
		} else {
			btnLabelPos.x = 5f;
			label.color = Color.white;
		}
		this.outputBtnLabel.transform.localPosition = btnLabelPos;
	}
	
	public void change2SheildsTab(GameObject obj) 
	{
		UIToggle button = obj.GetComponent<UIToggle>();
		Vector3 btnLabelPos = this.shieldBtnLabel.transform.localPosition;
		UILabel label = shieldBtnLabel.GetComponent<UILabel>();
		if (button.value) {
			this.curTab = 1;
			this.formationerScrollView.GetComponent<UIScrollView>().ResetPosition();
			changed = true;
			btnLabelPos.x = -5f;
			label.color = GodColors.GetColor(GodColor.PALE_WHITE);
		} else {
			btnLabelPos.x = 5f;
			label.color = Color.white;
		}
		this.shieldBtnLabel.transform.localPosition = btnLabelPos;
	}
	
	public void change2AidTab(GameObject obj) 
	{
		UIToggle button = obj.GetComponent<UIToggle>();
		Vector3 btnLabelPos = this.aidBtnLabel.transform.localPosition;
		UILabel label = aidBtnLabel.GetComponent<UILabel>();
		if (button.value) {
			this.curTab = 2;
			this.formationerScrollView.GetComponent<UIScrollView>().ResetPosition();
			changed = true;
			btnLabelPos.x = -5f;
			label.color = GodColors.GetColor(GodColor.PALE_WHITE);
		} else {
			btnLabelPos.x = 5f;
			label.color = Color.white;
		}
		this.aidBtnLabel.transform.localPosition = btnLabelPos;
	}
	
	public void change2TotemTab(GameObject obj) 
	{
		UIToggle button = obj.GetComponent<UIToggle>();
		Vector3 btnLabelPos = this.totemBtnLabel.transform.localPosition;
		UILabel label = totemBtnLabel.GetComponent<UILabel>();
		if (button.value) {
			this.curTab = -1;
			this.formationerScrollView.GetComponent<UIScrollView>().ResetPosition();
			changed = true;
			btnLabelPos.x = -5f;
			label.color = GodColors.GetColor(GodColor.PALE_WHITE);
		} else {
			btnLabelPos.x = 5f;
			label.color = Color.white;
		}
		this.totemBtnLabel.transform.localPosition = btnLabelPos;
	}
	
	public void BtnClickHandler() {
		God.AudioManager.PlayAudio(GodAudioName.COMMON_TABLE, false);
	}
	
	/// <summary>
	/// Yields one frame before asking GodTabManager to select the tab.
	/// </summary>
	private IEnumerator SelectTab()
	{
		yield return null;
		GodTabManager.Get().SelectTab(GodTabType.FORMATION, 0);
	}
}
