/*
 * Raises skill levels on the client one click at a time and sends the clicks to the server in
 * batches. UpgradeSkill checks coin and skill points, spends them locally, raises the level and
 * counts the click per skill item in skillMap. It then restarts a half-second fiber. When clicks
 * pause, DoUpgradeSkill calls RequestUpgradeSkill, which sends the counts for the stored fighter
 * and locks the manager until the server answers.
 */
using System.Collections.Generic;
using bralania.god.server;
using bralania.god.basal;
using bralania.god.battle;
using bralania.core;
using bralania.god.main;
using bralania.god.skill;
using bralania.god;
using System;
using dto;
using UnityEngine;

namespace bralania.god.fighter
{
public class UpgradeSkillManager
{
    private uint coroutineID;
    /// <summary>
    /// Set while a batch is being sent; UpgradeSkill does nothing until RequestCallback clears it.
    /// </summary>
    private bool locked;
    /// <summary>
    /// Skill item ID mapped to levels gained and not yet sent.
    /// </summary>
    private Dictionary<int, int> skillMap = new Dictionary<int, int>();
    private Item fighter;
    private Action action;

    private static UpgradeSkillManager INS = new UpgradeSkillManager();

    private UpgradeSkillManager()
    {
    }

    public static UpgradeSkillManager GetInstance()
    {
        return INS;
    }

    /**
	 * 升级技能
	 */
    public void UpgradeSkill(SimpleSkill skill, Action action = null)
    {
        if (locked)
        {
            return;
        }
        this.action = action;
        Resource resource = DomainUtil.ResourceOwner.GetResourceByType(ResourcesType.COIN);
        // A failed check still sends any pending clicks.
        if (resource.Number < skill.UpgradeCoinCost.GetExpectValue())
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("金币不足", 1.5f));
            this.RequestUpgradeSkill();
            return;
        }
        resource = DomainUtil.ResourceOwner.GetResourceByType(ResourcesType.SKILL_POINT);
        if (resource.Number <= 0)
        {
            // Out of skill points: a buy box is opened for that resource type.
            ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.BUY_RES_BOX, new object[]{resource.GetResType()});
            this.RequestUpgradeSkill();
            return;
        }
        // The caller's action runs only after both checks pass and before any resource or level
        // changes.
        if (action != null)
        {
            action();
        }
        DomainUtil.ResourceOwner.ChangeResource(resource.GetResType(), -1);
        DomainUtil.ResourceOwner.ChangeResource(ResourcesType.COIN, -skill.UpgradeCoinCost.GetExpectValue());
        skill.Level++;
        FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Trigger(this, null);
        Item selected = (Item) DomainUtil.FighterOwner.SelectedFighter;
        // Pending clicks for another fighter are sent first under that fighter's ID. fighter is
        // only read when the map is non-empty, and by then an earlier call has set it.
        if (this.skillMap.Count > 0 && this.fighter.ID != selected.ID)
        {
            this.RequestUpgradeSkill();
        }
        this.fighter = selected;
        int num = 0;
        if (this.skillMap.ContainsKey(skill.ItemID))
        {
            num = this.skillMap[skill.ItemID];
        }
        num++;

        //res
        this.skillMap[skill.ItemID] = num;

        // Restarting the fiber moves the send to 0.5 s after the latest click.
        if (this.coroutineID > 0)
        {
            God.StopFiber(this.coroutineID);
        }
        this.coroutineID = God.RunFiber(this.DoUpgradeSkill, 0);
    }

    public void RequestUpgradeSkill()
    {
        if (this.skillMap.Count > 0)
        {
            SkillUpgradeRequestListDTO dto = new SkillUpgradeRequestListDTO();
            dto.skillList = new List<SkillUpgradeRequestDTO>();
            foreach (int itemID in this.skillMap.Keys)
            {
                SkillUpgradeRequestDTO skillDto = new SkillUpgradeRequestDTO();
                skillDto.itemID = itemID;
                skillDto.upLevel = this.skillMap[itemID];
                dto.skillList.Add(skillDto);
            }
            // The fighter ID is the one selected when the upgrades were queued.
            God.GetService<FighterService>().UpgradeSkill(this.fighter.ID, dto, this.RequestCallback);
            this.locked = true;
            this.skillMap.Clear();
        }
    }

    private void BuyCoinCallback()
    {
        GodOperation.OpenBuyCoinBox();
    }

    private System.Collections.IEnumerator DoUpgradeSkill()
    {
        yield return new WaitForSeconds(0.5f);
        this.RequestUpgradeSkill();
    }

    private void RequestCallback(GodResponse response)
    {
        this.locked = false;
    }
}
}
