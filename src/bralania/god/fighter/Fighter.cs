/*
 * Declares the contract for one fighter object: UpdateByData applies a FighterDTO, and the same
 * object then answers queries on level, experience, star, quality, upgrade costs, equipment,
 * wares, skills and per-formation status, with its static data reached through Model. Clone comes
 * from ICloneable and returns object, so a copy must be cast back to Fighter.
 */
using System.Collections.Generic;
using dto;
using bralania.god.basal;
using bralania.god.formation;
using bralania.god.package;
using bralania.god.ware;

namespace bralania.god.fighter
{
    public interface Fighter : System.ICloneable, Item
    {
        void UpdateByData(FighterDTO dto);
        int RequestNum { get; }
        int ResponseNum { get; }
        bool HasTips();
        bool HasWareTips();
        bool HasSkillTips();
        FighterType Type { get; }
        int OldLevel { get; }
        int Level { get; }
        int TopLevel { get; }
        string Name { get; }
        int Star { get; }
        FightAdept Adept { get; }
        int Power { get; }
        long OldExp { get; }
        long Exp { get; }
        long MaxExp { get; }
        FighterQuality Quality { get; }
        Gender Gender { get; }
        string AvatarID { get; }
        bool HasAbility(FightAbility type);
        int GetAbilityValue(FightAbility type);
        /// <summary>
        /// Each cost list here has a matching GetFirst method that returns a single DemandResult
        /// instead of the whole list.
        /// </summary>
        List<DemandResult> UpStarResCosts { get; }
        DemandResult GetFirstUpStarResCost();
        List<DemandResult> UpStarGoodsCosts { get; }
        DemandResult GetFirstUpStarGoodsCost();
        List<DemandResult> UpgradeQualityCosts { get; }
        DemandResult GetFirstUpgradeQualityGoodsCost();
        List<FighterEquip> EquipList { get; }
        bool EquipSatisfy(int itemID);
        List<bralania.god.skill.SimpleSkill> SkillList { get; }

        List<FighterWare> GetWareList();
        FighterWare GetWareByItemID(int itemID);
        bool HasWearSameWare(int itemID, WareType type);
        int WareTotalMAG_DEF { get; }
        int WareTotalPHY_DEF { get; }
        int WareTotalAtk { get; }
        int WareTotalHP { get; }
        int WareTotalPower { get; }
        FighterModel Model { get; }
        /// <summary>
        /// HasFightStatus and GetFightStatus share the FormationID key, so a caller can test for a
        /// status before reading it.
        /// </summary>
        bool HasFightStatus(FormationID id);
        FightStatus GetFightStatus(FormationID id);
        bool IsLord();
        void Upgrade();
        string GetFighterAudioName();
    }
}
