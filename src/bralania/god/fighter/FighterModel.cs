/*
 * Declares the static data behind a fighter: base type, gender, adept, quality and level,
 * experience and level caps, the costs to recruit, raise stars or raise quality, equipment groups
 * by quality, skills, head items, ware store, audio name and effect colours. The cost methods that
 * take a Fighter get the live fighter as input, so their result can depend on its current state.
 */
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.package;
using bralania.god.ware;

namespace bralania.god.fighter
{
    public interface FighterModel : ItemModel
    {
        int InitStar { get; }
        long GetMaxExp(int level);
        int GetTopLevel(int playerLevel);
        FighterType Type { get; }
        Gender Gender { get; }
        FightAdept Adept { get; }
        FighterQuality Quality { get; }
        /// <summary>
        /// The quality parameter defaults to WHITE, so a call with no argument asks for the WHITE
        /// avatar.
        /// </summary>
        string GetAvatarID(FighterQuality quality = FighterQuality.WHITE);
        int AvatarHeight { get; }
        int Level { get; }
        string SoulStoneAlias { get; }

        //Demand
        List<DemandResult> GetRecruitCosts();
        List<DemandResult> GetRecruitGoodsCosts();
        DemandResult GetFirstRecruitGoodsCost();
        List<DemandResult> GetRecruitResCosts();
        DemandResult GetFirstRecruitResCost();
        List<DemandResult> GetUpStarCosts(Fighter fighter);
        List<DemandResult> GetUpStarResCosts(Fighter fighter);
        List<DemandResult> GetUpStarGoodsCosts(Fighter fighter);
        List<DemandResult> GetUpgradeQualityCosts(Fighter fighter);

        //Package
        EquipGroupModel GetEquipGroupModelByQuality(FighterQuality quality);

        List<bralania.god.skill.SkillModel> GetSkillModelList();
        List<FighterSkillInfo> GetSkillInfoList();
        bool HasSkillInfo(string alias);
        /// <summary>
        /// T must be a reference type that implements Skill, so the result comes back typed like
        /// the list's elements, and null is a legal return value.
        /// </summary>
        T SelectSkillInList<T>(IList<T> skillList, int mp) where T : class, bralania.god.skill.Skill;

        List<FighterQuality> GetHeadsOpenQualityList();
        List<List<string>> HeadsAliasList { get; }
        List<List<int>> GetHeadsItemIDList();
        FighterQuality GetFirstHeadOpenQuality();
        int GetFirstHeadItemID();

        WareArmStoreModel GetWareArmStoreModel();
        bool IsShowBloods();
        string FighterAudioName { get; }
        UnityEngine.Color GetFighterBgEffectColor();
        UnityEngine.Color GetFighterLightEffectColor();
    }

}
