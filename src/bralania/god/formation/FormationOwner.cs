using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.fighter;

namespace bralania.god.formation
{
    /// <summary>
    /// The player's formations by FormationID, the one the formation view edits now, and the
    /// parameters it was opened with (the level or opponent the battle is against).
    /// </summary>
    public class FormationOwner
    {
        private Dictionary<FormationID, FormationImpl> formationMap = new Dictionary<FormationID, FormationImpl>();
        private FormationImpl curFormation;
        private Attr param;
        private List<long> savedIndexList;
        private long savedTotemID;

        /// <summary>
        /// Makes the formation named by the "formationID" key current, keeps the parameters for
        /// the battle request and opens the formation view.
        /// </summary>
        public void OpenFormation(Attr attr)
        {
            FormationID id = (FormationID)System.Convert.ToInt64(attr.Get<object>("formationID", null));
            this.curFormation = GetFormation(id);
            this.param = attr;
            Formation formation = this.curFormation;
            if (formation.NeedClone())
            {
                Formation source = GetFormation(FormationID.CAMPAIGN);
                this.curFormation.IndexList = new List<long>(source.GetIndexList());
                this.curFormation.TotemID = source.TotemID;
                this.curFormation.Cloned = true;
            }
            this.savedIndexList = new List<long>(formation.GetIndexList());
            this.savedTotemID = formation.TotemID;
            FormationEventsEX.GetFormationEvents(God.Context).onFormationOwnerChanged.Trigger(this, null);
            God.ViewManager.OpenView(ViewKeys.FORMATION_VIEW, attr);
        }

        public Formation GetCurFormation()
        {
            return this.curFormation;
        }

        public Attr GetParam()
        {
            return this.param;
        }

        /// <summary>
        /// Puts back the lineup the current formation had when it was opened.
        /// </summary>
        public void ResetFormation()
        {
            if (this.curFormation != null && this.savedIndexList != null)
            {
                this.curFormation.IndexList = new List<long>(this.savedIndexList);
                this.curFormation.TotemID = this.savedTotemID;
            }
        }

        public FormationImpl GetFormation(FormationID id)
        {
            FormationImpl formation;
            if (!this.formationMap.TryGetValue(id, out formation))
            {
                formation = FormationImpl.Create(DomainUtil.ItemModelOwner.GetModel<FormationModel>((int)id));
                this.formationMap[id] = formation;
            }
            return formation;
        }

        /// <summary>
        /// True when the fighter with this ID is in the current lineup or is its totem.
        /// </summary>
        public bool HasFormationed(long fighterID)
        {
            Formation formation = this.curFormation;
            return formation.GetIndexList().Contains(fighterID) || (fighterID != 0 && formation.TotemID == fighterID);
        }

        /// <summary>
        /// True when a fighter of this template is in the current lineup.
        /// </summary>
        public bool HasFormationed(int itemID)
        {
            Fighter fighter = DomainUtil.FighterOwner.GetFighter(itemID);
            return fighter != null && HasFormationed(fighter.ID);
        }

        /// <summary>
        /// A totem becomes the totem; another fighter takes the first empty slot.
        /// </summary>
        public void PutOn(Formationer formationer)
        {
            Formation formation = this.curFormation;
            Fighter fighter = formationer.GetFighter();
            if (fighter.Type == FighterType.TOTEM)
            {
                formation.AddTotem(fighter.ID);
            }
            else
            {
                int index = formation.GetFirstEmptyIndex();
                if (index >= 0)
                {
                    formation.AddFighter(fighter.ID, index);
                }
            }
            OnChanged();
        }

        public void Remove(long fighterID)
        {
            Formation formation = this.curFormation;
            int index = formation.GetIndexList().IndexOf(fighterID);
            if (index >= 0)
            {
                formation.RemoveFighter(index);
            }
            else if (formation.TotemID == fighterID)
            {
                formation.RemoveTotem();
            }
            OnChanged();
        }

        /// <summary>
        /// Takes the totem off the current lineup.
        /// </summary>
        public void Remove(Fighter fighter, int index)
        {
            Formation formation = this.curFormation;
            if (formation.TotemID == fighter.ID)
            {
                formation.RemoveTotem();
            }
            OnChanged();
        }

        public List<Formationer> GetAllFighterList()
        {
            return GetFormationerList(DomainUtil.FighterOwner.GetFighterList(FighterType.LORD, FighterType.GENERAL));
        }

        public List<Formationer> GetGeneralList(FightAdept adept)
        {
            List<Fighter> list = new List<Fighter>();
            foreach (Fighter fighter in DomainUtil.FighterOwner.GetFighterList(FighterType.LORD, FighterType.GENERAL))
            {
                if (fighter.Adept == adept)
                {
                    list.Add(fighter);
                }
            }
            return GetFormationerList(list);
        }

        public List<Formationer> GetTotemList()
        {
            return GetFormationerList(DomainUtil.FighterOwner.GetFighterList(FighterType.TOTEM));
        }

        private static List<Formationer> GetFormationerList(List<Fighter> fighters)
        {
            List<Formationer> list = new List<Formationer>();
            foreach (Fighter fighter in fighters)
            {
                list.Add(new Formationer(fighter));
            }
            return list;
        }

        private void OnChanged()
        {
            FormationEventsEX.GetFormationEvents(God.Context).onFormationOwnerChanged.Trigger(this, null);
        }
    }
}
