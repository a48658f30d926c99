/*
 * Spends experience pills on the selected fighter on the client at once, and reports the used
 * pills to the server in batches. Each entry point picks the fighter, then EatExp spends one pill,
 * raises Exp and Level, and restarts a half-second fiber. When no pill is eaten for that long,
 * DoUseExp calls RequestUpgrade. It sends the per-item counts gathered in expMap and locks the
 * manager until the server answers. If pills are still pending for another fighter, a new request
 * sends them instead of spending a pill, so a batch only ever holds one fighter's pills.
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
using bralania.god.package;

namespace bralania.god.fighter
{
public class FighterUpgradeManager
{
    /// <summary>
    /// Handle of the pending send fiber; zero until the first pill, after that replaced on every
    /// pill.
    /// </summary>
    private uint coroutineID;
    /// <summary>
    /// True from sending a batch until RequestCallback runs; the three pill entry points return at
    /// once while it is set.
    /// </summary>
    private bool locked;
    private FighterImpl fighter;
    /// <summary>
    /// Goods item ID mapped to how many of that item were eaten and not yet sent.
    /// </summary>
    private Dictionary<int, int> expMap = new Dictionary<int, int>();

    //升级所需属性列表
    public static List<FightAbility> ABILITY_TYPE_LIST = new List<FightAbility>(){
        FightAbility.MAX_HP_GROWTH, FightAbility.ATTACK_GROWTH, FightAbility.PHY_DEF_GROWTH, FightAbility.MAG_DEF_GROWTH,
        FightAbility.MAX_HP, FightAbility.ATTACK, FightAbility.PHY_DEF, FightAbility.MAG_DEF, FightAbility.ATT_SPD, FightAbility.CRIT, 
        FightAbility.CRIT_DAM_PCT, FightAbility.DECRIT, FightAbility.HIT, FightAbility.AVOID, FightAbility.BLOCK, FightAbility.STRIKE,
        FightAbility.HP_REVERT, FightAbility.MP_REVERT, FightAbility.CURE, FightAbility.MP, FightAbility.STAB
    };
    
    private static FighterUpgradeManager INS = new FighterUpgradeManager();

    private FighterUpgradeManager()
    {
    }

    public static FighterUpgradeManager GetInstance()
    {
        return INS;
    }

    /**
	 * 使用经验药水
	 */
    public void UseExpGoods(Goods goods)
    {
        if (locked)
        {
            return;
        }
        FighterImpl selected = (FighterImpl) DomainUtil.FighterOwner.SelectedFighter;
        // If pills for another fighter are still pending, they are sent and this request is
        // dropped; the next use starts a fresh batch for the new selection.
        if (this.fighter != null && this.fighter != selected && this.expMap.Count > 0)
        {
            this.RequestUpgrade();
            return;
        }
        this.fighter = selected;
        if (this.fighter.Type == FighterType.LORD)
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("主角不能使用药水升级", 1.5f));
            return;
        }
        // At top level with full Exp nothing can be gained, so pending counts are sent and a tip
        // is shown.
        if (this.fighter.Level == this.fighter.TopLevel && this.fighter.Exp >= this.fighter.MaxExp)
        {
            this.RequestUpgrade();
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("等级已达上限", 1.5f));
            return;
        }
        if (goods.Number <= 0)
        {
            this.RequestUpgrade();
            return;
        }
        // The starting level is kept so the upgrade event only fires when this pill crossed at
        // least one level.
        int originalLevel = this.fighter.Level;
        this.EatExp(this.fighter, goods);
        if (originalLevel < this.fighter.Level)
        {
            FighterEventsEX.GetFighterEvents(God.Context).onFighterUpgrade.Trigger(this, null);
        }
    }

    /**
	 * 一键升一级
	 */
    public void UpgradeOneLevel()
    {
        if (locked)
        {
            return;
        }
        FighterImpl selected = (FighterImpl) DomainUtil.FighterOwner.SelectedFighter;
        if (this.fighter != null && this.fighter != selected && this.expMap.Count > 0)
        {
            this.RequestUpgrade();
            return;
        }
        this.fighter = selected;
        if (this.fighter.Type == FighterType.LORD)
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("主角不能使用药水升级", 1.5f));
            return;
        }
        if (this.fighter.Level == this.fighter.TopLevel && this.fighter.Exp >= this.fighter.MaxExp)
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("等级已达上限", 1.5f));
            return;
        }
        // General fighters use EXP_PILL goods and other types use EXP_PILL_TOTEL; Upgrade picks
        // the same list.
        List<Goods> goodsList = null;
        if (this.fighter.Type == FighterType.GENERAL)
        {
            goodsList = DomainUtil.GoodsOwner.GetGoodsListByGoodsType(GoodsType.EXP_PILL);
        }
        else
        {
            goodsList = DomainUtil.GoodsOwner.GetGoodsListByGoodsType(GoodsType.EXP_PILL_TOTEL);
        }
        if (goodsList.Count == 0)
        {
            return;
        }
        this.Upgrade(this.fighter);
        FighterEventsEX.GetFighterEvents(God.Context).onFighterUpgrade.Trigger(this, null);
    }

    /**
	 * 一键升五级
	 */
    public void UpgradeFiveLevel()
    {
        if (locked)
        {
            return;
        }
        FighterImpl selected = (FighterImpl) DomainUtil.FighterOwner.SelectedFighter;
        if (this.fighter != null && this.fighter != selected && this.expMap.Count > 0)
        {
            this.RequestUpgrade();
            return;
        }
        this.fighter = selected;
        if (this.fighter.Type == FighterType.LORD)
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("主角不能使用药水升级", 1.5f));
            return;
        }
        if (this.fighter.Level == this.fighter.TopLevel && this.fighter.Exp >= this.fighter.MaxExp)
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("等级已达上限", 1.5f));
            return;
        }
        List<Goods> goodsList = null;
        if (this.fighter.Type == FighterType.GENERAL)
        {
            goodsList = DomainUtil.GoodsOwner.GetGoodsListByGoodsType(GoodsType.EXP_PILL);
        }
        else
        {
            goodsList = DomainUtil.GoodsOwner.GetGoodsListByGoodsType(GoodsType.EXP_PILL_TOTEL);
        }
        if (goodsList.Count == 0)
        {
            return;
        }
        // leftLevel is how many levels the loop may add: 4, or fewer near the cap. The Upgrade
        // call after the loop adds one more. Example: Level 10 and TopLevel 20 give 4, the loop
        // stops at 14, and the last call brings the fighter to 15; Level 18 gives 2.
        int leftLevel = 0;
        if (this.fighter.Level + 4 <= this.fighter.TopLevel)
        {
            leftLevel = 4;
        }
        else
        {
            leftLevel = this.fighter.TopLevel - this.fighter.Level;
        }
        int originalLevel = this.fighter.Level;
        while (this.fighter.Level - originalLevel < leftLevel)
        {
            bool result = this.Upgrade(this.fighter);
            if (!result)
            {
                break;
            }
        }
        this.Upgrade(this.fighter);
        FighterEventsEX.GetFighterEvents(God.Context).onFighterUpgrade.Trigger(this, null);
    }

    

    /**
	 * 升一个等级
	 */
    private bool Upgrade(FighterImpl fighter)
    {
        // Experience needed for the next level, plus one. Example: MaxExp 100 and Exp 30 give 71.
        long leftExp = fighter.MaxExp - fighter.Exp + 1;
        List<Goods> goodsList = null;
        if (fighter.Type == FighterType.GENERAL)
        {
            goodsList = DomainUtil.GoodsOwner.GetGoodsListByGoodsType(GoodsType.EXP_PILL);
        }
        else
        {
            goodsList = DomainUtil.GoodsOwner.GetGoodsListByGoodsType(GoodsType.EXP_PILL_TOTEL);
        }
        // Pill stacks are used in list order. A stack that can cover the rest is partly eaten and
        // ends the search. A smaller stack is eaten whole and the remaining need carries on.
        for (int i = 0; i < goodsList.Count; i++)
        {
            Goods goods = goodsList[i];
            if (goods.FighterExpNum * goods.Number >= leftExp)
            {
                int useNum = 0;
                // Rounds the pill count up. Example: 71 needed with 20-exp pills is 71 / 20 = 3
                // remainder 11, so 4 pills are eaten.
                if (leftExp % goods.FighterExpNum == 0)
                {
                    useNum = (int) leftExp / goods.FighterExpNum;
                }
                else
                {
                    useNum = (int) leftExp / goods.FighterExpNum + 1;
                }
                for (int j = 1; j <= useNum; j++)
                {
                    this.EatExp(fighter, goods);
                }
                leftExp = 0;
                break;
            }
            else
            {
                leftExp -= goods.FighterExpNum * goods.Number;
                // len keeps the starting Number, because EatExp lowers goods.Number on each pass.
                for (int j = 1, len = goods.Number; j <= len; j++)
                {
                    this.EatExp(fighter, goods);
                }
            }
        }
        // If the need is still above zero after all stacks, the level was not reached; the pills
        // eaten so far stay eaten.
        if (leftExp > 0)
        {
            return false;
        }
        return true;
    }

    /**
	 * 吃掉经验药水
	 */
    private void EatExp(FighterImpl fighter, Goods goods)
    {
        goods.Number--;
        int num = 0;
        if (this.expMap.ContainsKey(goods.ItemID))
        {
            num = this.expMap[goods.ItemID];
        }
        num++;

        //res
        this.expMap[goods.ItemID] = num;
        //get
        fighter.Exp += goods.FighterExpNum;
        //upgrade
        while (fighter.Exp >= fighter.MaxExp && fighter.Level < fighter.TopLevel)
        {
            fighter.Exp -= fighter.MaxExp;
            fighter.Level++;
        }
        // At the cap, Exp is clamped to MaxExp so no surplus is kept.
        if (fighter.Level == fighter.TopLevel && fighter.Exp > fighter.MaxExp)
        {
            fighter.Exp = fighter.MaxExp;
        }
        FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Trigger(this, new EventArgs());

        // Restarting the fiber on each pill delays the send until 0.5 s after the last one.
        if (this.coroutineID > 0)
        {
            God.StopFiber(this.coroutineID);
        }
        this.coroutineID = God.RunFiber(this.DoUseExp, 0);
    }

    private System.Collections.IEnumerator DoUseExp()
    {
        yield return new WaitForSeconds(0.5f);
        this.RequestUpgrade();
    }

    /**
	 * 向服务器发送吃掉的单号
	 */
    public void RequestUpgrade()
    {
        if (this.expMap.Count > 0)
        {
            CostGoodsListDTO dto = new CostGoodsListDTO();
            dto.goodsList = new List<CostGoodsDTO>();
            foreach (int itemID in this.expMap.Keys)
            {
                CostGoodsDTO goodsDTO = new CostGoodsDTO();
                goodsDTO.goodsItemID = itemID;
                goodsDTO.number = this.expMap[itemID];
                dto.goodsList.Add(goodsDTO);
            }
            // Counts are sent under the ID of the fighter they were gathered for. The map is then
            // cleared and the manager locked until RequestCallback.
            God.GetService<FighterService>().Upgrade(this.fighter.ID, dto, this.RequestCallback);
            this.fighter.RequestNum++;
            this.locked = true;
            this.expMap.Clear();
        }
    }

    private void RequestCallback(GodResponse response)
    {
        this.locked = false;
    }
}
}
