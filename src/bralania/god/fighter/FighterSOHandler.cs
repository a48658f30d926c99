/*
 * Reacts to successful server replies for fighter operations, registering one handler per
 * operation id in OnInit. Each handler looks up the fighter by the reply DTO's id, applies the DTO
 * through FighterOwner.UpdateFighter, and then triggers onFighterOwnerChanged. Skill and level
 * upgrades apply only the reply that brings ResponseNum up to RequestNum. The star upgrade clones
 * the fighter before the update and opens a box that compares old and new states. The quality
 * upgrade and equipping compute per-ability gains against the fighter's pre-update values before
 * applying the DTO.
 */
using System;
using dto;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.server;
using bralania.god.skill;
using System.Collections.Generic;
using UnityEngine;
namespace bralania.god.fighter
{
	class FighterSOHandler : SOHandler
	{
		public FighterSOHandler()
		{
		}

		/// <summary>
		/// Only SUCCEED replies are listened for, so failed operations reach none of these
		/// handlers.
		/// </summary>
		protected override void OnInit()
		{
			AddListen(FighterService.OPERATION_ID_UpgradeSkill
			         , new Action<GodResponse>(this.UpgradeSkillHandler)
			         , SOListenType.SUCCEED);

			AddListen(FighterService.OPERATION_ID_UpgradeStar
			         , new Action<GodResponse>(this.UpgradeStarHandler)
			         , SOListenType.SUCCEED);

			AddListen(FighterService.OPERATION_ID_UpgradeQuality
			         , new Action<GodResponse>(this.UpgradeQualityHandler)
			         , SOListenType.SUCCEED);

			AddListen(FighterService.OPERATION_ID_Upgrade
			         , new Action<GodResponse>(this.UpgradeHandler)
			         , SOListenType.SUCCEED);

			AddListen(EquipService.OPERATION_ID_PutOn
			         , new Action<GodResponse>(this.PutOnHandler)
			         , SOListenType.SUCCEED);

			AddListen(FighterService.OPERATION_ID_Recruit
			         , new Action<GodResponse>(this.RecruitHandler)
			         , SOListenType.SUCCEED);
		}

		/// <summary>
		/// The reply's fighter list has already made the recruit the current receive info
		/// (DTOHandler), which the receive view shows.
		/// </summary>
		private void RecruitHandler(GodResponse response)
		{
			God.ViewManager.OpenView(ViewKeys.FIGHTER_RECEIVE_VIEW);
		}

		private void UpgradeHandler(GodResponse response)
		{
			FighterReceiveExpDTO dto = response.GetDTO<FighterReceiveExpDTO>();
			FighterOwner owner = DomainUtil.FighterOwner;
			FighterImpl fighter = (FighterImpl)owner.GetFighter(dto.id);

			// Each reply raises ResponseNum, but only the reply that catches up with RequestNum is
			// applied. With RequestNum at 3, the first two replies are only counted, and the third
			// applies its DTO and resets both counters to 0.
			++fighter.ResponseNum;
			if (fighter.RequestNum <= fighter.ResponseNum) {
				owner.UpdateFighter(dto);

				FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Trigger(this, new EventArgs());

				//清空数据
				fighter.RequestNum = 0;
				fighter.ResponseNum = 0;
			}
		}

		private void UpgradeStarHandler(GodResponse response)
		{
			FighterDTO dto = response.GetDTO<FighterDTO>();
			FighterOwner owner = DomainUtil.FighterOwner;
			Fighter fighter = owner.GetFighter(dto.id);

			// 升星前的武将状态
			List<Fighter> fighters = new List<Fighter>();
			// The clone is taken before UpdateFighter, so list[0] keeps the old state and list[1]
			// is the fighter object read after the update.
			fighters.Add((Fighter)fighter.Clone());

			owner.UpdateFighter(dto);

			FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Trigger(this, new EventArgs());

			fighters.Add(fighter);

			// The fighters list travels through the asset load as user data, and LoadBoxCallback
			// receives it with the loaded box.
			God.AS.Load<GameObject, List<Fighter>>(FighterAssetBundleName.BASIC, "UpgradeStarBox", LoadBoxCallback, fighters);
		}

		private void LoadBoxCallback(GameObject box, List<Fighter> list)
		{
			UpgradeStarBoxController controller = box.GetComponent<UpgradeStarBoxController>();
			// The box is filled with the pre-update clone first and the post-update fighter
			// second.
			controller.UpdateByData(list[0], list[1]);
			MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Trigger(this, new RequestPopBoxOpenArgs(50, box));
		}

		private void UpgradeSkillHandler(GodResponse response)
		{
			FighterDTO dto = response.GetDTO<FighterDTO>();
			FighterOwner owner = DomainUtil.FighterOwner;
			FighterImpl fighter = (FighterImpl)owner.GetFighter(dto.id);
			// Same reply counting as UpgradeHandler: only the reply that reaches RequestNum is
			// applied, and both counters then reset.
			++fighter.ResponseNum;
			if (fighter.RequestNum <= fighter.ResponseNum) {
				owner.UpdateFighter(dto);

				FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Trigger(this, new EventArgs());

				//清空数据
				fighter.RequestNum = 0;
				fighter.ResponseNum = 0;
			}
		}

		private void UpgradeQualityHandler(GodResponse response)
		{
			FighterDTO dto = response.GetDTO<FighterDTO>();
			FighterOwner owner = DomainUtil.FighterOwner;
			Fighter fighter = owner.GetFighter(dto.id);

			List<Ability> abilityList = new List<Ability>();
			int curVal = 0;
			GodAbilitys abilitys = GodAbilitys.Create(dto.fightAbilitys);

			// The gain per ability is the reply value minus the fighter's current value, and only
			// positive gains are kept: an ability at 100 that the reply sets to 120 adds an entry
			// of 20. Abilities missing from the reply count as 0.
			foreach (FightAbility type in FighterUpgradeManager.ABILITY_TYPE_LIST) {
				if (abilitys.HasAbility(type))
				{
					curVal = abilitys.GetAbilityValue(type) - fighter.GetAbilityValue(type);
				}
				else
				{
					curVal = 0;
				}
				if (curVal > 0)
				{
					abilityList.Add(Ability.Create(type, curVal));
				}
			}

			// The ability-changed event fires only for the selected fighter, and it must fire
			// before UpdateFighter while the comparison values are still old. SelectedFighter must
			// be non-null here.
			if (fighter.ID == DomainUtil.FighterOwner.SelectedFighter.ID)
			{
				FighterEventsEX.GetFighterEvents(God.Context).onFighterAbilityChanged.Trigger(this, FighterAbilityChangedArgs.Create(fighter.ID, abilityList));
			}
			owner.UpdateFighter(dto);

			FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Trigger(this, new EventArgs());

			// Checked after the update: the first skill whose Quality equals the fighter's Quality
			// opens an unlock box, and at most one box opens.
			foreach (SimpleSkill mSkill in fighter.SkillList)
			{
				if (mSkill.Quality == fighter.Quality)
				{
					ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.UNLOCK_SKILL_BOX, mSkill);
					break;
				}
			}
		}

		private void PutOnHandler(GodResponse response)
		{
			FighterDTO dto = response.GetDTO<FighterDTO>();
			FighterOwner owner = DomainUtil.FighterOwner;
			Fighter fighter = owner.GetFighter(dto.id);
			List<Ability> abilityList = new List<Ability>();
			int curVal = 0;
			GodAbilitys abilitys = GodAbilitys.Create(dto.fightAbilitys);

			// Same gain computation as the quality upgrade, done before UpdateFighter so the
			// fighter still holds its pre-equip values.
			foreach (FightAbility type in FighterUpgradeManager.ABILITY_TYPE_LIST) {
				if (abilitys.HasAbility(type))
				{
					curVal = abilitys.GetAbilityValue(type) - fighter.GetAbilityValue(type);
				}
				else
				{
					curVal = 0;
				}
				if (curVal > 0)
				{
					abilityList.Add(Ability.Create(type, curVal));
				}
			}

			if (fighter.ID == DomainUtil.FighterOwner.SelectedFighter.ID)
			{
				FighterEventsEX.GetFighterEvents(God.Context).onFighterAbilityChanged.Trigger(this, FighterAbilityChangedArgs.Create(fighter.ID, abilityList));
			}

			// Unlike the quality upgrade, equipping opens no skill unlock box after the update.
			owner.UpdateFighter(dto);

			FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Trigger(this, new EventArgs());
		}
	}
}
