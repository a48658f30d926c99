/*
 * Declares a battle formation that holds fighters by slot index plus one totem by ID, lets callers
 * add, remove and swap fighters, and converts itself to EmbattleDTO or FormationDTO. It also
 * defines FormationType and FormationID, whose members are large codes stepping by 100.
 */
using dto;
using bralania.god.basal;

namespace bralania.god.formation
{
    public interface Formation : Item
    {
        System.Collections.Generic.List<long> GetIndexList();
        System.Collections.Generic.List<fighter.Fighter> GetFighterList();
        bool HasFighter(int index);
        bool NeedLord { get; }
        bool Full { get; }
        int GetFirstEmptyIndex();
        /// <summary>
        /// Fighters are added by long ID but removed and swapped by int slot index.
        /// </summary>
        void AddFighter(long fighterID, int index);
        void RemoveFighter(int index);
        void ChangeFighter(int from, int to);
        long TotemID { get; }
        fighter.Fighter GetTotem();
        void AddTotem(long ID);
        void RemoveTotem();
        int Power { get; }

        EmbattleDTO Change2EmbattleDTO();
        FormationDTO Change2FormationDTO();

        FormationID GetFormationID();
        FormationType GetFormationType();
        bool CanPutOnFormation(long fighterID);
        void Check();
        bool IsAutoBattleEnable(Attr @params);
        bool NeedClone();
    }

    public enum FormationType
    {
        /// <summary>
        /// The first eight members carry the same numbers as the FormationID members of the same
        /// name, so a cast between the two enums keeps those eight by value.
        /// </summary>
        MONSTER             = 1022000000,
        CAMPAIGN            = 1022000100,
        COLOSSEO_ATK        = 1022000200,
        COLOSSEO_DEF        = 1022000300,
        EXPEDITION          = 1022000400,
        TRIAL               = 1022000500,
        TOTEM_SECRET        = 1022000600,
        EXPEDITION_DEF      = 1022000700,
        UNION_WAR_DEF       = 1022001000,
        UNION_WAR_ATT       = 1022001100,
    }

    /// <summary>
    /// Backed by long, yet every member still fits in an int: the largest, 1022001400, is below
    /// int.MaxValue, 2147483647.
    /// </summary>
    public enum FormationID : long
    {
        MONSTER             = 1022000000,
        CAMPAIGN            = 1022000100,
        COLOSSEO_ATK        = 1022000200,
        COLOSSEO_DEF        = 1022000300,
        EXPEDITION          = 1022000400,
        TRIAL               = 1022000500,
        TOTEM_SECRET        = 1022000600,
        EXPEDITION_DEF      = 1022000700,
        FURNACE             = 1022000800,
        CANYOU              = 1022000900,
        SAINTESS            = 1022001000,
        CASTLE              = 1022001100,
        NEST                = 1022001200,
        UNION_WAR_DEF       = 1022001300,
        UNION_WAR_ATT       = 1022001400,
    }
}
