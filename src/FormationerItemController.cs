/*
 * Renders one roster row for a Formationer and toggles its place in the current formation on
 * click. UpdateByData stores the data and sets a dirty flag. Update then redraws the quality
 * background, star row, level, selection tick, damage-type icon, HP/MP bars and unavailable mark,
 * all against the owner's current formation. Re-enabling a row that has data redraws it, and the
 * guide system can fire the same click through GuideOperateHandler.
 */
using UnityEngine;
using bralania.god.main;
using bralania.god.basal;
using bralania.god.fighter;
using System.Collections.Generic;
using bralania.god.skill;
using bralania.god.common;
using bralania.god.formation;
using System;
using bralania.core;
using bralania.god.domain;

public class FormationerItemController : MonoBehaviour {
	public GameObject bg;
	public GameObject qualityIcon;
	public GameObject icon;
	public GameObject levelLabel;
	public GameObject starContainer;
	public GameObject star;
	public GameObject selectIcon;
	public GameObject hpbar;
	public GameObject mpbar;
	public GameObject mark;
	public UISprite attackIcon;
	
	/// <summary>
	/// Star pool. It starts with the template star itself, so slot 0 is that object and further
	/// stars are clones of it.
	/// </summary>
	private List<GameObject> starList;
	private Formationer formationer;
	private bool changed;
	
	private void Start()
	{
		starList = new List<GameObject>();
		this.starList.Add(star);
	}
	
	private void OnEnable()
	{
		// Update dereferences formationer, so a row enabled before UpdateByData waits for that
		// call to mark it dirty.
		if(this.formationer != null)
		{
			changed = true;
		}
		MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Add(GuideOperateHandler);
	}
	
	private void OnDisable()
	{
		this.hpbar.SetActive(false);
		this.mpbar.SetActive(false);
		MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Remove(GuideOperateHandler);
	}
	
	private void Update()
	{
		if(changed)
		{
			changed = false;
			
			FighterQuality quality = this.formationer.GetFighter().Quality;
			string qualityName = Enums.GetName(quality).ToLower();
			UISprite iconSprite = this.icon.GetComponent<UISprite>();
			iconSprite = God.IconManager.GetUIIcon(iconSprite, (int)this.formationer.GetID());
			this.bg.GetComponent<UISprite>().spriteName = string.Empty;
			// The six listed qualities have their own background and hide qualityIcon. Any other
			// quality takes its background from the lowercase name up to the first underscore and
			// shows qualityIcon, so a name x_y gives background fighter_x and icon fighter_x_y.
			if (quality == FighterQuality.WHITE || 
			    quality == FighterQuality.GREEN || 
			    quality == FighterQuality.BLUE || 
			    quality == FighterQuality.PURPLE ||
			    quality == FighterQuality.ORANGE ||
			    quality == FighterQuality.GOLD
			    ) 
			{
				this.bg.GetComponent<UISprite>().spriteName = "fighter_" + qualityName;
				this.qualityIcon.SetActive(false);
			} 
			else 
			{
				this.bg.GetComponent<UISprite>().spriteName = "fighter_" + qualityName.Substring(0, qualityName.IndexOf("_"));
				this.qualityIcon.SetActive(true);
			}
			
			//品质图标
			this.qualityIcon.GetComponent<UISprite>().spriteName = "fighter_" + qualityName;
			
			//星星
			GameObject starClone;
			Transform starTransform;
			UIGrid grid = this.starContainer.GetComponent<UIGrid>();
			// Pooled stars are reused and only the shortfall is cloned. With 3 pooled and 5 stars,
			// two clones are added; with 1 star, the second loop hides slots 1 and 2.
			int preStarNum = this.starList.Count;
			for(int i = 0; i < this.formationer.GetStar(); i++) 
			{
				if(i < preStarNum) {
					starClone = this.starList[i];
				} else {
					starClone = Instantiate (this.star) as GameObject;
					starList.Add(starClone);
				}
				starClone.SetActive(true);
				starTransform = starClone.transform;
				grid.AddChild(starTransform);
				starTransform.localScale = Vector3.one;
			}
			for(int i = this.formationer.GetStar(); i < preStarNum; i++)
			{
				this.starList[i].SetActive(false);
			}
			grid.Reposition();
			
			//等级
			GodUnityUtil.SetLabelText(this.levelLabel, this.formationer.GetLevel().ToString(), UILabel.Effect.Shadow);

			FormationOwner owner = DomainUtil.FormationOwner;
			//选中
			this.selectIcon.SetActive(owner.HasFormationed(this.formationer.GetID()));
			
			Formation curFormation = owner.GetCurFormation();
			// The icon comes from the damage type of the fighter's first skill, so SkillList needs
			// at least one entry.
			this.attackIcon.spriteName = Enums.GetName(this.formationer.GetFighter().SkillList[0].Model.DamageType).ToLower();
			if(curFormation.GetFormationID() == FormationID.CANYOU || curFormation.GetFormationID() == FormationID.FURNACE)
			{
				this.attackIcon.gameObject.SetActive(true);
			}
			else
			{
				this.attackIcon.gameObject.SetActive(false);
			}
			
			if(FormationIDS.ShowHP(curFormation.GetFormationID()))
			{
				this.hpbar.SetActive(true);
				this.mpbar.SetActive(true);
			}
			else
			{
				this.hpbar.SetActive(false);
				this.mpbar.SetActive(false);
			}
			
			Fighter fighter = this.formationer.GetFighter();
			FightStatus status = null;
			// HP and MP have three sources. A dead per-formation status gives 0, a living status
			// gives its current values, and no status uses the fighter's HP and MP abilities.
			if(fighter.HasFightStatus(curFormation.GetFormationID()))
			{
				status = fighter.GetFightStatus(curFormation.GetFormationID());
			}
			long curHP = 0;
			long curMP = 0;
			if(status != null) {
				if(!status.Dead) {
					curHP = status.CurrentHP;
					curMP = status.CurrentMP;
				}
			} else {
				curHP = fighter.GetAbilityValue(FightAbility.HP);
				curMP = fighter.GetAbilityValue(FightAbility.MP);
			}
			// Each bar shows current over maximum; for example, 300 HP of 1200 gives 0.25. The 1f
			// factor forces float division.
			this.hpbar.GetComponent<UIProgressBar>().value = 1f * curHP / fighter.GetAbilityValue(FightAbility.MAX_HP);
			this.mpbar.GetComponent<UIProgressBar>().value = 1f * curMP / fighter.GetAbilityValue(FightAbility.MAX_MP);
			
			this.mark.SetActive(!curFormation.CanPutOnFormation(this.formationer.GetID()));
		}
	}
	
	public void UpdateByData(Formationer data)
	{
		formationer = data;
		changed = true;
	}
	
	public void ShowBar(bool value)
	{
		this.hpbar.SetActive(value);
		this.mpbar.SetActive(value);
	}
	
	private void OnClick()
	{
		FormationOwner owner = DomainUtil.FormationOwner;
		if(owner.HasFormationed(this.formationer.GetID()))
		{
			God.AudioManager.PlayAudio(GodAudioName.COMMON_OFFBATTLE, false);
			owner.Remove(this.formationer.GetID());
		}
		else
		{
			// Select audio plays only while the formation has room, but PutOn is called either
			// way.
			if(!owner.GetCurFormation().Full)
			{
				FighterAudioUtil.PlaySelectAudio(this.formationer.GetFighter());
			}
			owner.PutOn(this.formationer);
		}
	}
	
	private void GuideOperateHandler(bralania.core.EventInfo<GuideOperateArgs, object> info) 
	{
		if(info.Args.Type == GodOperationType.PUT_ON_FORMATION)
		{
			// Param[0] carries a fighter ID. Only the row showing that fighter simulates a click,
			// so the guide step works wherever the fighter is listed.
			int formationerID = Convert.ToInt32(info.Args.Param[0]);
			if(formationerID == this.formationer.GetID())
			{
				this.OnClick();
			}
		}
	}
}
