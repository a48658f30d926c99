/*
 * Listens for successful ware service responses and turns them into fighter data updates and ware
 * events. Put-on and transfer responses go through DoUpdateFighter at once. That method works out
 * the positive ability gains, signals them when the fighter is the selected one, stores the DTO
 * and fires onUpdate. Star and quality upgrades and both kinds of strengthen store the fighter at
 * once but fire onUpdate one second later through a fiber. Strengthen responses also refill the
 * shared WareOneKeyStrengthenResult domain object and fire onChangedWareStrengthenResult first.
 */
using System.Collections;
using System.Collections.Generic;

using dto;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.server;

using UnityEngine;


namespace bralania.god.ware
{
    internal class WareSOHandler : SOHandler
    {
        /// <summary>
        /// Holds the id of the pending delayed-update fiber. It stays 0 until the first one starts,
        /// so 0 means there is nothing to stop.
        /// </summary>
        private uint coroutineID;

        public WareSOHandler(): base()
        {
        }

        protected override void OnInit()
        {
            // Each listener is registered for the SUCCEED type. Most handlers still check
            // response.Succeed, but GetFighterList does not.
            AddListen(WareService.OPERATION_ID_PutOn, UpdateFighter, SOListenType.SUCCEED);
            AddListen(WareService.OPERATION_ID_Strengthen, GetWareStrengthenResult, SOListenType.SUCCEED);
            AddListen(WareService.OPERATION_ID_OneKeyStrengthen, GetWareOneKeyStrengthenResult, SOListenType.SUCCEED);
            AddListen(WareService.OPERATION_ID_UpgradeStar, GetFighterInfo, SOListenType.SUCCEED);
            AddListen(WareService.OPERATION_ID_UpgradeQuality, GetFighterInfo, SOListenType.SUCCEED);
            AddListen(WareService.OPERATION_ID_UpgradeQualityByDiamond, GetFighterInfo, SOListenType.SUCCEED);
            AddListen(WareService.OPERATION_ID_UpgradeStarByDiamond, GetFighterInfo, SOListenType.SUCCEED);
            AddListen(WareService.OPERATION_ID_Transfer, GetFighterList, SOListenType.SUCCEED);
        }

        /// <summary>
        /// A transfer response carries a list of fighters, and each one goes through
        /// DoUpdateFighter, so onUpdate fires once per fighter.
        /// </summary>
        private void GetFighterList(GodResponse response)
        {
            FighterListDTO dto = response.GetDTO<FighterListDTO>();
            foreach (FighterDTO fighterDto in dto.fighterList)
            {
                DoUpdateFighter(fighterDto);
            }
        }

        private void GetFighterInfo(GodResponse response)
        {
            if (response.Succeed)
            {
                FighterDTO dto = response.GetDTO<FighterDTO>();
                DelayUpdateFighter(dto);
            }
        }

        private void GetWareOneKeyStrengthenResult(GodResponse response)
        {
            if (response.Succeed)
            {
                WareOneKeyStrengthenResult result = God.GetDomain<WareOneKeyStrengthenResult>();
                // The domain object is shared across responses, so it is cleared first; otherwise
                // results from earlier strengthens would pile up.
                result.WareStrengthenResultList.Clear();
                WareOneKeyStrengthenResultDTO dto = response.GetDTO<WareOneKeyStrengthenResultDTO>();
                // If the list is null, the result stays empty, but its fighter is still set below.
                if (dto.strengthenResultList != null)
                {
                    foreach (WareStrengthenResultDTO wsrd in dto.strengthenResultList)
                    {
                        result.WareStrengthenResultList.Add(SetData(wsrd));
                    }
                }
                result.Figther = FighterImpl.Create(dto.fighter);

                //发送强化结果
                WareEventsEX.GetWareEvents(God.Context).onChangedWareStrengthenResult.Trigger(this, null);
                // onChangedWareStrengthenResult has already fired before FighterOwner is updated
                // here. onUpdate follows one second later.
                DelayUpdateFighter(dto.fighter);
            }
        }

        private void GetWareStrengthenResult(GodResponse response)
        {
            if (response.Succeed)
            {
                WareOneKeyStrengthenResult result = God.GetDomain<WareOneKeyStrengthenResult>();
                result.WareStrengthenResultList.Clear();

                WareStrengthenResultDTO dto = response.GetDTO<WareStrengthenResultDTO>();
                // This uses the same domain object as the one-key path, holding exactly one entry.
                result.WareStrengthenResultList.Add(SetData(dto));

                //发送强化结果
                WareEventsEX.GetWareEvents(God.Context).onChangedWareStrengthenResult.Trigger(this, null);
                DelayUpdateFighter(dto.fighter);
            }
        }

        private void UpdateFighter(GodResponse response)
        {
            if (response.Succeed)
            {
                FighterDTO dto = response.GetDTO<FighterDTO>();
                DoUpdateFighter(dto);
            }
        }

        private void DoUpdateFighter(FighterDTO dto)
        {
            // Gains are found by comparing the DTO's values with the fighter's stored ones, so
            // this must run before UpdateFighter overwrites them. For example, stored attack 100
            // and DTO attack 130 give Ability(ATTACK, 30), while a drop to 90 gives -10 and is
            // left out. Types missing from the DTO count as no change.
            Fighter fighter = DomainUtil.FighterOwner.GetFighter(dto.id);
            List<Ability> abilityList = new List<Ability>();
            int abilityChange = 0;
            GodAbilitys abilitys = GodAbilitys.Create(dto.fightAbilitys);
            foreach (FightAbility type in FighterUpgradeManager.ABILITY_TYPE_LIST)
            {
                if (abilitys.HasAbility(type))
                {
                    abilityChange = abilitys.GetAbilityValue(type) - fighter.GetAbilityValue(type);
                }
                else
                {
                    abilityChange = 0;
                }
                if (abilityChange > 0)
                {
                    abilityList.Add(Ability.Create(type, abilityChange));
                }
            }

            // Only the selected fighter raises the ability-change event, and its list may be
            // empty.
            if (fighter.ID == DomainUtil.FighterOwner.SelectedFighter.ID)
            {
                FighterEventsEX.GetFighterEvents(God.Context).onFighterAbilityChanged.Trigger(this, FighterAbilityChangedArgs.Create(fighter.ID, abilityList));
            }

            GetFighterOwner().UpdateFighter(dto);

            WareEventsEX.GetWareEvents(God.Context).onUpdate.Trigger(this, null);
        }

        private void DelayUpdateFighter(FighterDTO dto)
        {
            GetFighterOwner().UpdateFighter(dto);
            // Stopping the previous fiber restarts the delay, so rapid responses produce one
            // onUpdate. For example, responses at 0s and 0.5s give a single onUpdate at about
            // 1.5s.
            if (coroutineID > 0)
            {
                God.StopFiber(coroutineID);
            }
            coroutineID = God.RunFiber(DelayUpdate(), 0);
        }

        private IEnumerator DelayUpdate()
        {

            yield return new WaitForSeconds(1.0f);
            WareEventsEX.GetWareEvents(God.Context).onUpdate.Trigger(this, null);
        }

        /// <summary>
        /// Copies the level fields and the action result. Fighter is set only when the DTO has one
        /// and is otherwise left at its default.
        /// </summary>
        private WareStrengthenResult SetData(WareStrengthenResultDTO dto)
        {
            WareStrengthenResult wsr = new WareStrengthenResult();
            wsr.UpLevel = dto.upLevel;
            wsr.Level = dto.level;
            wsr.StrengthenResult = ActionResult.Create(dto.strengthenResult);
            if (dto.fighter != null)
            {
                wsr.Fighter = FighterImpl.Create(dto.fighter);
            }
            return wsr;
        }

        private FighterOwner GetFighterOwner()
        {
            return God.GetDomain<FighterOwner>();
        }
    }
}
