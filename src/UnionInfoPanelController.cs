/*
 * Drives a four-tab union info screen. Each tab handler gets the clicked label object and reads
 * its tab's UIToggle. When the tab is selected, the label moves to x = 2 and turns pale white;
 * otherwise it moves to x = 10 and turns white. Selecting the build or info tab hands that panel's
 * controller the union owner as it stands at that moment. Selecting the member tab requests the
 * member list from UnionService. Start caches the three panel controllers, so the handlers rely on
 * Start having run.
 */
using UnityEngine;
using bralania.god.server;
using bralania.god.union;
using bralania.god.basal;
using bralania.god.main;
using bralania.god.common;

class UnionInfoPanelController : MonoBehaviour
{
	
	public GameObject infoBtn;
	public GameObject memberBtn;
	public GameObject buildBtn;
	public GameObject activityBtn;
	public GameObject InfoPanel;
	public GameObject memberPanel;
	public GameObject buildInfoPanel;
	public GameObject activityInfoPanel;
	
	private UnionBuildInfoPanelController unionBuildInfoController;
	private UnionMemberPanelController memberController;
    private UnionTotalInfoPanelController infoController;
	
	void Start(){
        unionBuildInfoController = buildInfoPanel.GetComponent<UnionBuildInfoPanelController>();
		memberController = memberPanel.GetComponent<UnionMemberPanelController>();
        infoController = InfoPanel.GetComponent<UnionTotalInfoPanelController>();
	}
	
	
	/// <summary>
	/// Selects tab index 0 of the union tab group through the shared tab manager;
	/// UnionPanelController calls this before closing the view.
	/// </summary>
	public void ResetTab(){
		GodTabManager.Get().SelectTab(GodTabType.UNION, 0);
	}
	
	public void OnClickActivityBtnHandler(GameObject obj){
		Vector3 vector = obj.transform.localPosition;
		UILabel label = obj.GetComponent<UILabel>();
		if(activityBtn.GetUIToggle().value){
			vector.x = 2;
			label.color = GodColors.GetColor(GodColor.PALE_WHITE);
		}else{
			vector.x = 10;
			label.color = Color.white;
		}
		obj.transform.localPosition = vector;
	}
	
	public void OnClickBuildBtnHandler(GameObject obj){
		Vector3 vector = obj.transform.localPosition;
		UILabel label = obj.GetComponent<UILabel>();
		if(buildBtn.GetUIToggle().value){
			vector.x = 2;
			label.color = GodColors.GetColor(GodColor.PALE_WHITE);
            // Reads DomainUtil.UnionOwner on every selection, so the build panel gets the owner
            // current at click time.
            unionBuildInfoController.UnionOwner = DomainUtil.UnionOwner;
		}else{
			vector.x = 10;
			label.color = Color.white;
		}
		obj.transform.localPosition = vector;
	}
	
	public void OnClickMemberBtnHandler(GameObject obj){
		Vector3 vector = obj.transform.localPosition;
		UILabel label = obj.GetComponent<UILabel>();
		if(memberBtn.GetUIToggle().value){
			vector.x = 2;
			label.color = GodColors.GetColor(GodColor.PALE_WHITE);
            // No callback is passed, so nothing here reacts to the reply; the member panel redraws
            // when its union-info-changed event fires.
            God.GetService<UnionService>().GetUnionMembers(null);
		}else{
			vector.x = 10;
			label.color = Color.white;
		}
		obj.transform.localPosition = vector;
	}
	
	public void OnClickInfoBtnHandler(GameObject obj){
		Vector3 vector = obj.transform.localPosition;
		UILabel label = obj.GetComponent<UILabel>();
		if(infoBtn.GetUIToggle().value){
			vector.x = 2;
			label.color = GodColors.GetColor(GodColor.PALE_WHITE);
            // Same pattern as the build tab: the info panel receives the owner current at the
            // moment of selection.
            infoController.UnionOwner = DomainUtil.UnionOwner;
		}else{
			vector.x = 10;
			label.color = Color.white;
		}
		obj.transform.localPosition = vector;
	}
}
