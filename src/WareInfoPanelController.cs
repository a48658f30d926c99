/*
 * Shows the detail box for one fighter ware. Setting FighterWare flags a redraw, and the next
 * Update passes the ware to the embedded icon. If the ware is worn, it also fills the name, level,
 * star, quality and attribute labels. While enabled, the component listens to the ware onUpdate
 * event and re-fetches the same ware from FighterOwner by fighter ID and item ID, so the onUpdate
 * raised after a successful composite refreshes the box. The confirm button requests closing the
 * pop box.
 */
using System;
using System.Text;
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.fighter;
using bralania.core;
using bralania.god.ware;

class WareInfoPanelController : MonoBehaviour 
{
	public GameObject wareIcon;
	public GameObject nameLabel;
	public GameObject levelLabel;
	public GameObject starLevelLabel;
	public GameObject magLevelLabel;
	public GameObject attributeLabel;
	public GameObject useDescLabel;
	public GameObject sureBtn;
	
	private bool isChanged;
	private FighterWare fighterWare;
	private WareIconController wareIconController;
	// Use this for initialization
	void Start () 
	{
		AddHandler();
		wareIconController = wareIcon.GetComponent<WareIconController>();
	}
	
	/// <summary>
	/// Subscribing on enable and removing the same handler on disable keeps a hidden panel from
	/// receiving updates.
	/// </summary>
	void OnEnable ()
	{
		WareEventsEX.GetWareEvents(God.Context).onUpdate.Add(OnUpdateHandler);
	}
	
	void OnDisable ()
	{
		WareEventsEX.GetWareEvents(God.Context).onUpdate.Remove(OnUpdateHandler);
	}
	
	private void AddHandler()
	{
		UIEventListener.Get(sureBtn).onClick = OnClickSureBtnHandler;
	}
	
	private void OnClickSureBtnHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
		God.Context.GetMainEvents().onRequestPopBoxClose.Trigger(this, RequestPopBoxCloseArgs.Create(1));
	}
	
	private void OnUpdateHandler(EventInfo<EventArgs, object> info)
	{
		// The lookup needs a FighterWare already set; the freshly fetched object replaces the old
		// one and triggers a redraw.
		long fighterId = fighterWare.Ware.FighterID;
		int itemId = fighterWare.Ware.ItemID;
		FighterWare fiWare = GetFighterOwner().GetFighter(fighterId).GetWareByItemID(itemId);
		this.FighterWare = fiWare;
	}
	
	void Update () 
	{
		if(isChanged)
		{
			isChanged = false;
			wareIconController.FighterWare = FighterWare;
			// An unworn ware leaves the text labels as the previous redraw set them, while the
			// icon still updates.
			if(FighterWare.IsWear())
			{
				GodUnityUtil.SetLabelText(nameLabel, FighterWare.WareModel.Name, FighterWare.Ware.GetGodColor(), UILabel.Effect.Shadow);
				GodUnityUtil.SetLabelText(levelLabel, "等级：" + FighterWare.Ware.StrLevel + "/" + FighterWare.Ware.MaxStrLevel, GodColor.GREEN, UILabel.Effect.Shadow);
				GodUnityUtil.SetLabelText(starLevelLabel, "星级：" + FighterWare.Ware.Star, GodColor.GREEN, UILabel.Effect.Shadow);
				
				StringBuilder qualityLevelSb = new StringBuilder();
				qualityLevelSb.Append(GodUnityUtil.GetAndSetColorStr("进阶：", GodColor.GREEN));
				// The quality text and its color both come from FighterQualitys for the ware's
				// quality.
				qualityLevelSb.Append(GodUnityUtil.GetAndSetColorStr(FighterQualitys.GetFighterQualityDesc(FighterWare.Ware.Quality), FighterQualitys.GetGodColor(FighterWare.Ware.Quality)));
				GodUnityUtil.SetLabelText(magLevelLabel, qualityLevelSb.ToString(), UILabel.Effect.Shadow);
				
				StringBuilder abilityValueSb = new StringBuilder();
				abilityValueSb.Append("属性：");
				// Each ability adds its description, a plus sign, its value and three spaces, so
				// the line ends with trailing spaces.
				foreach(FightAbility abi in FighterWare.Ware.GetAbilitysList())
				{
					abilityValueSb.Append(FightAbilitys.GetDesc(abi) + "+");
					abilityValueSb.Append(FighterWare.Ware.GetAbilityValue(abi));
					abilityValueSb.Append("   ");
				}
				GodUnityUtil.SetLabelText(attributeLabel, abilityValueSb.ToString(), GodColor.GREEN, UILabel.Effect.Shadow);
				
				GodUnityUtil.SetLabelText(useDescLabel, FighterWare.GetWareUseDesc(), GodColor.WHITE, UILabel.Effect.Shadow);
			}
		}
	}
	
	public FighterWare FighterWare
	{
		set
		{
			this.fighterWare = value;
			isChanged = true;
		}
		get
		{
			return this.fighterWare;
		}
	}
	
	/// <summary>
	/// Fetches the FighterOwner domain on every call rather than caching it.
	/// </summary>
	private FighterOwner GetFighterOwner() 
	{
		return God.GetDomain<FighterOwner>();
	}
}
