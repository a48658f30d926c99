using System.Collections.Generic;
using dto;
using bralania.god.basal;

namespace bralania.god.fighter
{
    /// <summary>
    /// The player's fighters, filled and refreshed from the replies (new fighters, FighterDTO
    /// updates, exp and fight status changes), and the fighter the views have selected.
    /// </summary>
    public class FighterOwner
    {
        private List<Fighter> fighterList = new List<Fighter>();
        private Dictionary<long, Fighter> fighterMap = new Dictionary<long, Fighter>();
        private int powers;

        private Fighter selectedFighter;

        /// <summary>
        /// Each selection raises onFighterOwnerChanged, which the views refresh the selected
        /// fighter on.
        /// </summary>
        public Fighter SelectedFighter
        {
            get { return this.selectedFighter; }
            set
            {
                this.selectedFighter = value;
                FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Trigger(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// The total power of all fighters, and that total before the last change.
        /// </summary>
        public int Powers
        {
            get { return this.powers; }
        }

        public int OldPowers { get; private set; }

        public int MaxStar
        {
            get { return God.GetPValue().GetInt("FIGHTER_MAX_STAR"); }
        }

        /// <summary>
        /// The highest quality a fighter can reach (ValueConfig FIGHTER_MAX_QUALITY).
        /// </summary>
        public FighterQuality MaxQuality
        {
            get { return God.GetPValue().GetText("FIGHTER_MAX_QUALITY", null).ToEnum<FighterQuality>(); }
        }

        /// <summary>
        /// The fighter level needed to raise a fighter from this quality, kept under the quality it
        /// rises to (FIGHTER_UPGRADE_QUALITY_LEVEL_GREEN for WHITE).
        /// </summary>
        public int GetUpgradeQualityLevel(FighterQuality quality)
        {
            return God.GetPValue().GetInt("FIGHTER_UPGRADE_QUALITY_LEVEL_" + (quality + 1).GetName());
        }

        /// <summary>
        /// The soul stones a fighter of this star turns into when the player already has it.
        /// </summary>
        public int GetFighter2ChipNum(int star)
        {
            return God.GetPValue().GetInt("FIGHTER_2_CHIP_NUM_" + star);
        }

        public void AddFighter(Fighter fighter)
        {
            if (!this.fighterMap.ContainsKey(fighter.ID))
            {
                this.fighterList.Add(fighter);
            }
            else
            {
                this.fighterList[this.fighterList.IndexOf(this.fighterMap[fighter.ID])] = fighter;
            }
            this.fighterMap[fighter.ID] = fighter;
            UpdatePowers();
        }

        public void UpdateFighter(FighterDTO dto)
        {
            if (HasFighter(dto.id))
            {
                GetFighter(dto.id).UpdateByData(dto);
                UpdatePowers();
            }
            else
            {
                AddFighter(FighterImpl.Create(dto));
            }
        }

        public void UpdateFighter(FighterReceiveExpDTO dto)
        {
            if (dto.fighter != null)
            {
                UpdateFighter(dto.fighter);
            }
            else if (HasFighter(dto.id))
            {
                ((FighterImpl)GetFighter(dto.id)).Exp = dto.exp;
            }
        }

        public void UpdateFighter(FightStatusChangeDTO dto)
        {
            Fighter fighter = GetFighter(dto.itemID);
            if (fighter != null && dto.status != null)
            {
                ((FighterImpl)fighter).SetFightStatus((bralania.god.formation.FormationID)dto.formationID, dto.status);
            }
        }

        public List<Fighter> GetAllFighter()
        {
            return this.fighterList;
        }

        public bool HasFighter(long id)
        {
            return this.fighterMap.ContainsKey(id);
        }

        /// <summary>
        /// By template: true when the player has a fighter of this ItemID.
        /// </summary>
        public bool HasFighter(int itemID)
        {
            return GetFighter(itemID) != null;
        }

        public Fighter GetFighter(long id)
        {
            Fighter fighter;
            this.fighterMap.TryGetValue(id, out fighter);
            return fighter;
        }

        /// <summary>
        /// By template: the player's fighter of this ItemID, or null.
        /// </summary>
        public Fighter GetFighter(int itemID)
        {
            foreach (Fighter fighter in this.fighterList)
            {
                if (fighter.ItemID == itemID)
                {
                    return fighter;
                }
            }
            return null;
        }

        public List<Fighter> GetFighterList(params FighterType[] types)
        {
            List<Fighter> list = new List<Fighter>();
            foreach (Fighter fighter in this.fighterList)
            {
                if (System.Array.IndexOf(types, fighter.Type) >= 0)
                {
                    list.Add(fighter);
                }
            }
            return list;
        }

        public FighterModel GetFighterModel(int itemID)
        {
            return DomainUtil.ItemModelOwner.GetModel<FighterModel>(itemID);
        }

        public List<FighterModel> GetFighterModelList(GodItemType type)
        {
            return new List<FighterModel>(DomainUtil.ItemModelOwner.getModelList<FighterModel>(type));
        }

        /// <summary>
        /// The templates of this type the player has no fighter of yet.
        /// </summary>
        public List<T> GetUnCallFighterList<T>(GodItemType type) where T : FighterModel
        {
            List<T> list = new List<T>();
            foreach (T model in DomainUtil.ItemModelOwner.getModelList<T>(type))
            {
                if (!HasFighter(model.ItemID))
                {
                    list.Add(model);
                }
            }
            return list;
        }

        private void UpdatePowers()
        {
            int total = 0;
            foreach (Fighter fighter in this.fighterList)
            {
                total += fighter.Power;
            }
            this.OldPowers = this.powers;
            this.powers = total;
        }
    }
}
