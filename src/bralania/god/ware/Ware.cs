/*
 * Ware is an item entity built from one WareDTO snapshot. Its state properties have private
 * setters, so only the constructor fills them. Quality comes from casting the DTO's quality ID.
 * The limit checks compare against a fixed MaxStar of 5, GOLD quality, and a strength cap of twice
 * the player's level. The ware model and ware type are looked up in the global ItemModelOwner by
 * ItemID on each call.
 */
namespace bralania.god.ware
{
	using System.Collections.Generic;
	using dto;
	using bralania.god.basal;
	using bralania.god.domain;
    using bralania.god.main;

    public class Ware
    : Item
    {
        public Ware(WareDTO dto)
        {
            this.ID = dto.id;
            this.ItemID = dto.itemID;
            this.StrLevel = dto.strLevel;
            this.Star = dto.star;
            this.StarExp = dto.starExp;
            this.QualityID = dto.qualityID;
            // QualityID and Quality hold the same number, one as int and one cast to the enum.
            this.Quality = (FighterQuality)dto.qualityID;
            this.QltyExp = dto.qltyExp;
            this.MaxQltyExp = dto.maxQltyExp;
            this.FighterID = dto.fighterID;
            this.Power = dto.power;
            this.MaxStarExp = dto.maxStarExp;

            // Wraps the DTO's abilities once; GetAbilitysList and GetAbilityValue read from this
            // wrapper.
            abilitys = GodAbilitys.Create(dto.abilitys);
        }

        /// <summary>
        /// 神器战力
        /// </summary>
        public int Power { get; private set; }

        /// <summary>
        /// 获取神器类型（攻击或防御类型的神器）
        /// </summary>
        /// <returns></returns>
        public WareType GetWareType()
        {
            return GetWareModel().GetWareType();
        }

        /// <summary>
        /// Recomputed from the current player level on each read, e.g. level 30 gives a cap of 60.
        /// </summary>
        public int MaxStrLevel { get { return DomainUtil.Player.Level * 2; } }

        /// <summary>
        /// 神器强化是否大于0级
        /// </summary>
        /// <returns></returns>
        public bool HasStrengthen()
        {
            return StrLevel > 0;
        }

        /// <summary>
        /// 是否最大星级
        /// </summary>
        /// <returns></returns>
        public bool IsMaxStarLevel()
        {
            // Uses >= so any star at or above 5 counts as maxed.
            return Star >= MaxStar;
        }

        /// <summary>
        /// 是否是最大的能力品质（金色）
        /// </summary>
        /// <returns></returns>
        public bool IsMaxMagicQuality()
        {
            return Quality == FighterQuality.GOLD;
        }

        /// <summary>
        /// 是否达到战将能够强化的最大等级
        /// </summary>
        /// <returns></returns>
        public bool IsMaxStrLevel()
        {
            // Because MaxStrLevel follows the player level, this can change from true to false
            // when the player levels up.
            return StrLevel >= MaxStrLevel;
        }

        public long MaxQltyExp { get; private set; }

        public long MaxStarExp { get; private set; }

        /// <summary>
        /// 获取神器品质对应的颜色
        /// </summary>
        /// <returns></returns>
        public GodColor GetGodColor()
        {
            return FighterQualitys.GetGodColor(Quality);
        }

        GodAbilitys abilitys;

        /// <summary>
        /// 神器附带的属性（如暴击、坚不可摧）
        /// </summary>
        /// <returns></returns>
        public List<FightAbility> GetAbilitysList()
        {
            return abilitys.GetFighterAbility();
        }

        /// <summary>
        /// 获取神器属性值（有可能为0）
        /// </summary>
        /// <param name="type">神器属性类型</param>
        /// <returns></returns>
        public int GetAbilityValue(FightAbility type)
        {
            // Returns 0 for a missing ability instead of asking the wrapper for its value.
            if (abilitys.HasAbility(type))
            {
                return abilitys.GetAbilityValue(type);
            }
            return 0;
        }

        public long FighterID { get; private set; }

        public long QltyExp { get; private set; }

        public int QualityID { get; private set; }

        public FighterQuality Quality { get; private set; }

        public long StarExp { get; private set; }

        public int Star { get; private set; }

        public int MaxStar
        {
            get { return 5; }
        }

        public int StrLevel { get; private set; }

        public int ItemID { get; private set; }

        /// <summary>
        /// ID is the only state property with a public setter.
        /// </summary>
        public long ID { get; set; }

        public GodItemType ItemType { get { return GodItemType.WARE; } }

        WareModel GetWareModel()
        {
            // Looks up the model on every call, keyed by ItemID.
            return God.GetDomain<ItemModelOwner>().GetModel<WareModel>(this.ItemID);
        }
    }
}
