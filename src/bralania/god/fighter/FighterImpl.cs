/*
 * Implements Fighter on top of the last FighterDTO. Most properties read the DTO, or the item
 * model looked up by ItemID, while the equipment, skill and ware lists are built lazily and
 * dropped on each UpdateByData so they are rebuilt from the new data. Fight statuses for each
 * formation are copied into a dictionary. OldLevel and OldExp hold the values shown before a
 * change: Create and Upgrade align them with the current values, and UpdateByData moves the
 * current ones into them. The tip checks combine package counts from the goods owner with the lazy
 * lists to decide whether a red point is due.
 */
using System.Collections.Generic;
using dto;
using bralania.god.basal;
using bralania.god.formation;
using bralania.god.package;
using bralania.god.skill;
using bralania.god.ware;

namespace bralania.god.fighter
{
    /// <summary>
    /// A hero of the player, built from and refreshed by the server's FighterDTO. Level and Exp
    /// are writable so the upgrade view can spend exp pills ahead of the server's reply.
    /// </summary>
    public class FighterImpl : Fighter
    {
        /// <summary>
        /// Latest server data, replaced rather than changed by UpdateByData.
        /// </summary>
        private FighterDTO dto;
        private GodAbilitys abilitys;
        private List<FighterEquip> equipList;
        private List<SimpleSkill> skillList;
        private List<FighterWare> wareList;
        /// <summary>
        /// Kept across updates whose DTO has no status list; only a non-null list replaces the
        /// entries.
        /// </summary>
        private Dictionary<FormationID, FightStatus> fightStatusMap = new Dictionary<FormationID, FightStatus>();

        private FighterImpl()
        {
        }

        public static Fighter Create(FighterDTO dto)
        {
            FighterImpl fighter = new FighterImpl();
            fighter.UpdateByData(dto);
            // UpdateByData moved a fresh object's defaults (0) into OldLevel and OldExp, so
            // resetting them here means a new fighter shows no pending change.
            fighter.OldLevel = fighter.Level;
            fighter.OldExp = fighter.Exp;
            return fighter;
        }

        /// <summary>
        /// The values before this update stay in OldLevel and OldExp until Upgrade settles them.
        /// </summary>
        public void UpdateByData(FighterDTO dto)
        {
            // Example: with Level 5, an update with level 6 leaves OldLevel 5 and Level 6 until
            // Upgrade runs.
            this.OldLevel = this.Level;
            this.OldExp = this.Exp;
            this.dto = dto;
            this.ID = dto.id;
            this.ItemID = dto.itemID;
            this.Level = dto.level;
            this.Exp = dto.exp;
            this.MaxExp = dto.maxExp;
            this.abilitys = GodAbilitys.Create(dto.fightAbilitys);
            // Clearing the caches makes the next read rebuild them from the new DTO, so changes in
            // quality, equipment or wares take effect.
            this.equipList = null;
            this.skillList = null;
            this.wareList = null;
            if (dto.fightStatusList != null)
            {
                // A null status list keeps the previous statuses, while a present one, even if
                // empty, replaces all of them.
                this.fightStatusMap.Clear();
                foreach (FightStatusDTO statusDTO in dto.fightStatusList)
                {
                    SetFightStatus((FormationID)statusDTO.formationID, statusDTO);
                }
            }
        }

        /// <summary>
        /// Keeps the status the server gives for one formation.
        /// </summary>
        public void SetFightStatus(FormationID id, FightStatusDTO statusDTO)
        {
            FightStatus status = new FightStatus();
            status.FormationID = id;
            status.CurrentHP = statusDTO.currentHP;
            status.CurrentMP = statusDTO.currentMP;
            status.Dead = statusDTO.dead;
            status.DeadTime = statusDTO.deadTime;
            // A second status for the same formation overwrites the first.
            this.fightStatusMap[status.FormationID] = status;
        }

        public long ID { get; private set; }
        public int ItemID { get; private set; }

        public GodItemType ItemType
        {
            get { return GodItemTypes.ForItemID(this.ItemID); }
        }

        public int RequestNum { get; set; }
        public int ResponseNum { get; set; }

        public FighterModel Model
        {
            get { return DomainUtil.ItemModelOwner.GetModel<FighterModel>(this.ItemID); }
        }

        public FighterType Type
        {
            get { return (FighterType)this.dto.fighterType; }
        }

        public int OldLevel { get; private set; }
        public int Level { get; set; }

        public int TopLevel
        {
            // The cap depends on the player's level and is recomputed on each read.
            get { return this.Model.GetTopLevel(DomainUtil.Player.Level); }
        }

        public string Name
        {
            get { return this.Model.Name; }
        }

        public int Star
        {
            get { return this.dto.star; }
        }

        public FightAdept Adept
        {
            get { return this.Model.Adept; }
        }

        public int Power
        {
            get { return this.dto.power; }
        }

        public long OldExp { get; private set; }
        public long Exp { get; set; }
        public long MaxExp { get; private set; }

        public FighterQuality Quality
        {
            get { return (FighterQuality)this.dto.qualityID; }
        }

        public Gender Gender
        {
            get { return this.Model.Gender; }
        }

        public string AvatarID
        {
            get { return this.Model.GetAvatarID(this.Quality); }
        }

        public bool HasAbility(FightAbility type)
        {
            return this.abilitys.HasAbility(type);
        }

        public int GetAbilityValue(FightAbility type)
        {
            // Returns 0 for an ability the fighter lacks instead of asking the ability set.
            return this.abilitys.HasAbility(type) ? this.abilitys.GetAbilityValue(type) : 0;
        }

        public List<DemandResult> UpStarResCosts
        {
            get { return this.Model.GetUpStarResCosts(this); }
        }

        public DemandResult GetFirstUpStarResCost()
        {
            return First(this.UpStarResCosts);
        }

        public List<DemandResult> UpStarGoodsCosts
        {
            get { return this.Model.GetUpStarGoodsCosts(this); }
        }

        public DemandResult GetFirstUpStarGoodsCost()
        {
            return First(this.UpStarGoodsCosts);
        }

        public List<DemandResult> UpgradeQualityCosts
        {
            get { return this.Model.GetUpgradeQualityCosts(this); }
        }

        public DemandResult GetFirstUpgradeQualityGoodsCost()
        {
            // Skips the costs that are not goods and returns the first goods cost; the result is
            // null when the list is null or holds no goods.
            List<DemandResult> costs = this.UpgradeQualityCosts;
            if (costs != null)
            {
                foreach (DemandResult cost in costs)
                {
                    if (cost.IsGoods())
                    {
                        return cost;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The slots of the equipment group of the current quality; a slot is equipped when the
        /// server lists its index.
        /// </summary>
        public List<FighterEquip> EquipList
        {
            get
            {
                if (this.equipList == null)
                {
                    this.equipList = new List<FighterEquip>();
                    // The group follows the quality at build time, so a quality change shows only
                    // after the next UpdateByData drops the cache. If the quality has no group,
                    // the list is empty.
                    EquipGroupModel group = this.Model.GetEquipGroupModelByQuality(this.Quality);
                    if (group != null)
                    {
                        List<EquipModel> models = group.GetEquipModelList();
                        for (int i = 0; i < models.Count; i++)
                        {
                            FighterEquip equip = new FighterEquip();
                            // The index is the position in the group's model list, and it is what
                            // the server's EquipDTO.index is matched against.
                            equip.Index = i;
                            equip.Model = models[i];
                            equip.Equiped = IsEquiped(i);
                            this.equipList.Add(equip);
                        }
                    }
                }
                return this.equipList;
            }
        }

        private bool IsEquiped(int index)
        {
            if (this.dto.equipList != null)
            {
                // A linear scan in which any DTO entry with a matching index marks the slot as
                // equipped.
                foreach (EquipDTO equipDTO in this.dto.equipList)
                {
                    if (equipDTO.index == index)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True when an empty slot takes this item (equipment or the goods it is held as), one is
        /// held and the fighter's level allows it.
        /// </summary>
        public bool EquipSatisfy(int itemID)
        {
            foreach (FighterEquip equip in this.EquipList)
            {
                // Matches either the equipment item or its related goods item, and Number counts
                // the related item in the package. Example: a level 20 fighter with an empty slot
                // of use level 18 and one item held gives true.
                if (!equip.Equiped && (equip.Model.ItemID == itemID || equip.Model.RelateEquipID == itemID)
                    && equip.Number > 0 && equip.Model.GetUseLevel() <= this.Level)
                {
                    return true;
                }
            }
            return false;
        }

        public List<SimpleSkill> SkillList
        {
            get
            {
                if (this.skillList == null)
                {
                    this.skillList = new List<SimpleSkill>();
                    // A null skill list from the server yields an empty list, which is cached.
                    if (this.dto.skillList != null)
                    {
                        foreach (SkillDTO skillDTO in this.dto.skillList)
                        {
                            this.skillList.Add(SimpleSkill.Create(skillDTO));
                        }
                    }
                }
                return this.skillList;
            }
        }

        /// <summary>
        /// One entry per ware slot of the fighter's arm store, holding the worn ware if any.
        /// </summary>
        public List<FighterWare> GetWareList()
        {
            if (this.wareList == null)
            {
                this.wareList = new List<FighterWare>();
                WareArmStoreModel store = this.Model.GetWareArmStoreModel();
                if (store != null)
                {
                    foreach (WareModel model in store.GetWareModelList())
                    {
                        FighterWare fighterWare = new FighterWare();
                        fighterWare.WareModel = model;
                        // Ware stays null when the fighter does not wear this model.
                        fighterWare.Ware = GetWornWare(model.ItemID);
                        this.wareList.Add(fighterWare);
                    }
                }
            }
            return this.wareList;
        }

        private Ware GetWornWare(int wareItemID)
        {
            if (this.dto.wareList != null)
            {
                foreach (WareDTO wareDTO in this.dto.wareList)
                {
                    // The first DTO with that item ID wins, and a new Ware is made from it each
                    // time the list is built.
                    if (wareDTO.itemID == wareItemID)
                    {
                        return new Ware(wareDTO);
                    }
                }
            }
            return null;
        }

        public FighterWare GetWareByItemID(int itemID)
        {
            foreach (FighterWare fighterWare in GetWareList())
            {
                if (fighterWare.WareModel.ItemID == itemID)
                {
                    return fighterWare;
                }
            }
            return null;
        }

        /// <summary>
        /// True when this fighter has a slot for the ware itemID of that type.
        /// </summary>
        public bool HasWearSameWare(int itemID, WareType type)
        {
            FighterWare fighterWare = GetWareByItemID(itemID);
            // The slot is found by item ID first, and then its ware type must equal type.
            return fighterWare != null && fighterWare.WareModel.GetWareType() == type;
        }

        public int WareTotalMAG_DEF
        {
            get { return GetWareTotal(FightAbility.MAG_DEF); }
        }

        public int WareTotalPHY_DEF
        {
            get { return GetWareTotal(FightAbility.PHY_DEF); }
        }

        public int WareTotalAtk
        {
            get { return GetWareTotal(FightAbility.ATTACK); }
        }

        public int WareTotalHP
        {
            get { return GetWareTotal(FightAbility.HP); }
        }

        public int WareTotalPower
        {
            get
            {
                int total = 0;
                foreach (FighterWare fighterWare in GetWareList())
                {
                    if (fighterWare.IsWear())
                    {
                        total += fighterWare.Ware.Power;
                    }
                }
                return total;
            }
        }

        private int GetWareTotal(FightAbility type)
        {
            int total = 0;
            foreach (FighterWare fighterWare in GetWareList())
            {
                // Only worn wares add to the totals, so empty slots contribute nothing.
                if (fighterWare.IsWear())
                {
                    total += fighterWare.Ware.GetAbilityValue(type);
                }
            }
            return total;
        }

        public bool HasFightStatus(FormationID id)
        {
            return this.fightStatusMap.ContainsKey(id);
        }

        public FightStatus GetFightStatus(FormationID id)
        {
            // The dictionary indexer throws KeyNotFoundException for a formation without a status,
            // so check HasFightStatus first.
            return this.fightStatusMap[id];
        }

        public bool IsLord()
        {
            return this.Type == FighterType.LORD;
        }

        /// <summary>
        /// Settles the shown change: the current level and exp become the old ones.
        /// </summary>
        public void Upgrade()
        {
            // After this, OldLevel equals Level and OldExp equals Exp until the next update.
            this.OldLevel = this.Level;
            this.OldExp = this.Exp;
        }

        public string GetFighterAudioName()
        {
            return this.Model.FighterAudioName;
        }

        public bool HasTips()
        {
            // Short-circuits in the order ware, skill, equipment, so the later lists are not built
            // once an earlier check is true.
            return HasWareTips() || HasSkillTips() || HasEquipTips();
        }

        public bool HasWareTips()
        {
            foreach (FighterWare fighterWare in GetWareList())
            {
                if (fighterWare.HasWareWear())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when a learnt skill is below the fighter's level and its coin cost is held.
        /// </summary>
        public bool HasSkillTips()
        {
            foreach (SimpleSkill skill in this.SkillList)
            {
                // Level 0 excludes unlearnt skills, and a skill must be strictly below the
                // fighter's level: at level 10, a skill at 9 whose coin cost is met gives true,
                // but one at 10 does not.
                if (skill.Level > 0 && skill.Level < this.Level && skill.UpgradeCoinCost != null
                    && skill.UpgradeCoinCost.IsSatisfy())
                {
                    return true;
                }
            }
            return false;
        }

        private bool HasEquipTips()
        {
            foreach (FighterEquip equip in this.EquipList)
            {
                // The same test as EquipSatisfy without the item filter: any empty slot whose item
                // is held and whose use level is within reach.
                if (!equip.Equiped && equip.Number > 0 && equip.Model.GetUseLevel() <= this.Level)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A copy that keeps today's values while this fighter is updated.
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone shares the DTO, the caches and the abilities. That is enough because
            // UpdateByData assigns new objects to those fields rather than changing them.
            FighterImpl copy = (FighterImpl)this.MemberwiseClone();
            // The status map is changed in place by UpdateByData through Clear, so the copy gets
            // its own dictionary.
            copy.fightStatusMap = new Dictionary<FormationID, FightStatus>(this.fightStatusMap);
            return copy;
        }

        private static DemandResult First(List<DemandResult> list)
        {
            // Null for a null or empty list, otherwise the first entry.
            return list != null && list.Count > 0 ? list[0] : null;
        }
    }
}
