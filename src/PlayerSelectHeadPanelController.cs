/*
 * Builds the head selection panel from a RoleHeadOwner as three stacked sections: system heads for
 * the player's gender, fighter heads and totem heads. Setting RoleHeadOwner marks the panel dirty.
 * Update then fills each section's pooled head objects, wires click handlers on the selectable
 * heads, and sizes and positions the sections. Clicking a head asks PlayerService to change to
 * that head, and the panel closes once the response reports success.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.player;
using bralania.god.server;
using bralania.god.fighter;
using bralania.god.main;

class PlayerSelectHeadPanelController : MonoBehaviour {
	public GameObject closeBtn;
	public GameObject sysHeadGrid;
	public GameObject heroHeadGrid;
	public GameObject totemHeadGrid;
	public GameObject sysHead;
	public GameObject heroHead;
	public GameObject totemHead;
	public GameObject sysHeadContainer;
	public GameObject heroHeadContainer;
	public GameObject totemHeadContainer;
	public GameObject sysHeadBg;
	public GameObject heroHeadBg;
	public GameObject totemHeadBg;
	
	private List<GameObject> sysHeadList;
	private List<GameObject> heroHeadList;
	private List<GameObject> totemHeadList;
	private bool isChanged = false;
	private RoleHeadOwner roleHeadOwner;
	private UIGrid sysHeadUIGrid;
	private UIGrid heroHeadUIGrid;
	private UIGrid totemHeadUIGrid;
	private UIWidget sysHeadContainerUW;
	private UIWidget heroHeadContainerUW;
	private UIWidget totemHeadContainerUW;
	private UISprite sysHeadBgUIS;
	private UISprite heroHeadBgUIS;
	private UISprite totemHeadBgUIS;

	// Use this for initialization
	void Start () {
		UIEventListener.Get(closeBtn).onClick = OnClickCloseBtnHandler;
		
		sysHeadUIGrid = sysHeadGrid.GetComponent<UIGrid>();
		heroHeadUIGrid = heroHeadGrid.GetComponent<UIGrid>();
		totemHeadUIGrid = totemHeadGrid.GetComponent<UIGrid>();
		
		sysHeadContainerUW = sysHeadContainer.GetComponent<UIWidget>();
		heroHeadContainerUW = heroHeadContainer.GetComponent<UIWidget>();
		totemHeadContainerUW = totemHeadContainer.GetComponent<UIWidget>();
		sysHeadBgUIS = sysHeadBg.GetComponent<UISprite>();
		heroHeadBgUIS = heroHeadBg.GetComponent<UISprite>();
		totemHeadBgUIS = totemHeadBg.GetComponent<UISprite>();
	}
	
	private void OnClickCloseBtnHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI);
		God.ViewManager.CloseView(ViewKeys.PLAYER_SELECT_HEAD_VIEW);
	}
	
	// Update is called once per frame
	void Update () {
		if(isChanged)
		{
			isChanged = false;
			Player player = DomainUtil.Player;
			// If no system head list exists for the gender, nothing is rebuilt, so the fighter and
			// totem sections stay as they were.
			if(RoleHeadOwner.GetSysHeadItemIDListByGender(player.Gender) != null)
			{
				List<int> sysList = RoleHeadOwner.GetSysHeadItemIDListByGender(player.Gender);
				sysHeadList = GodUnityUtil.GetShowGameObjectList(sysHead, sysList.Count, sysHeadList, sysHeadGrid, false);
				sysHeadUIGrid.Reposition();
				SetHead(sysList, sysHeadList);
				
				// Empty by default, so the height math below adds nothing for a section whose type
				// has no model list.
				List<int> heroList = new List<int>();
				if(RoleHeadOwner.HasModelList(HeadType.FIGHTER))
				{
					heroList = RoleHeadOwner.GetHeadItemIDListByType(HeadType.FIGHTER);
					heroHeadList = GodUnityUtil.GetShowGameObjectList(heroHead, heroList.Count, heroHeadList, heroHeadGrid, false);
					heroHeadUIGrid.Reposition();
					SetHead(heroList, heroHeadList, RoleHeadOwner.GetHeadModelListByType(HeadType.FIGHTER));
				}
				
				List<int> totemList = new List<int>();
				if(RoleHeadOwner.HasModelList(HeadType.TOTEM))
				{
					totemList = RoleHeadOwner.GetHeadItemIDListByType(HeadType.TOTEM);
					totemHeadList = GodUnityUtil.GetShowGameObjectList(totemHead, totemList.Count, totemHeadList, totemHeadGrid, false);
					totemHeadUIGrid.Reposition();
					SetHead(totemList, totemHeadList, RoleHeadOwner.GetHeadModelListByType(HeadType.TOTEM));
				}
				
				Vector3 pos = sysHeadContainer.transform.localPosition;
				// Each section grows 128 units per row of five heads, rounded up: 7 heads give
				// ceil(1.4) = 2 rows, which adds 256 to the container's height.
				int sysHeight = sysHeadContainerUW.height + Convert.ToInt32( Math.Ceiling( sysList.Count / 5f ) * 128 );
				sysHeadBgUIS.height = sysHeight;
				
				// The fighter section sits below the system section, lowered by the system height
				// plus a 100 gap. The totem section then follows the fighter section with a 200
				// gap.
				Vector3 newPos = new Vector3(0, pos.y - sysHeight - 100, 0);
				heroHeadContainer.transform.localPosition = newPos;
				Vector3 oldPos = newPos;
				int heroHeight = heroHeadContainerUW.height +  Convert.ToInt32( Math.Ceiling( heroList.Count / 5f ) * 128 );
				heroHeadBgUIS.height = heroHeight + 100;
				
				int totemHeight = totemHeadContainerUW.height +  Convert.ToInt32( Math.Ceiling( totemList.Count / 5f ) * 128 );
				totemHeadBgUIS.height = totemHeight + 50;
				totemHeadContainer.transform.localPosition = new Vector3(0, oldPos.y - heroHeight - 200, 0);
			}
		}
	}
	
	private void SetHead(List<int> list, List<GameObject> itemList, List<FighterModel> fighterModelList = null)
	{
		// itemList must hold at least list.Count objects, and fighterModelList, when given, must
		// line up with list index by index.
		for(int i = 0; i < list.Count; i++)
		{
			PlayerHeadController controller = itemList[i].GetComponent<PlayerHeadController>();
			// Fighter and totem heads get a click handler only when their model is open; closed
			// ones show with the open flag false and no handler. System heads are always
			// selectable.
			if(fighterModelList != null)
			{
				controller.SetIcon(list[i], RoleHeadOwner.IsOpen(fighterModelList[i]));
				if(RoleHeadOwner.IsOpen(fighterModelList[i]))
				{
					UIEventListener.Get(itemList[i]).onClick = OnClickHeadHandler;
				}
			}
			else
			{
				controller.SetIcon(list[i], true);
				UIEventListener.Get(itemList[i]).onClick = OnClickHeadHandler;
			}
		}
	}
	
	private void OnClickHeadHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
		int itemID = obj.GetComponent<PlayerHeadController>().ItemID;
		PlayerService playerService = God.GetService<PlayerService>();
		playerService.ChangeHead(itemID, changeHeadCallback);
	}
	
	private void changeHeadCallback(GodResponse response)
	{
		// On failure the panel stays open so another head can be picked.
		if(response.Succeed)
		{
			God.ViewManager.CloseView(ViewKeys.PLAYER_SELECT_HEAD_VIEW);
		}
	}
	
	public RoleHeadOwner RoleHeadOwner
	{
		get{ return roleHeadOwner; }
		set
		{
			roleHeadOwner = value;
			isChanged = true;
		}
	}
}
