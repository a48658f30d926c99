/*
 * Identifies one battler slot by camp, formation and position. Each Create overload converts its
 * input one step toward a camp, formation index and position index, then the three-argument
 * overload derives the remaining fields through BattleUtil. Equality and hashing use only
 * battlerID, so two marks with the same ID are treated as the same battler.
 */
using bralania.god.battlestage;
using bralania.core;

namespace bralania.god.battle
{
    public struct BattlerMark{
        /// <summary>
        /// Sentinel with battlerID -1 and every other field left at its default value.
        /// </summary>
        public static readonly BattlerMark Null = new BattlerMark { battlerID = -1 };
        private int battlerID;
        private Camp camp;
        private int formationIndex;
        private int formationID;
        private Position position;
        private int positionIndex;

        /// <summary>
        /// Every other overload ends here, so this is the only place where all six fields are
        /// filled in.
        /// </summary>
        public static BattlerMark Create(Camp camp, int formationIndex, int positionIndex)
        {
            BattlerMark m = new BattlerMark();
            m.camp = camp;
            m.formationIndex = formationIndex;
            m.positionIndex = positionIndex;
            // The formation ID has to be computed first, because the battler ID is derived from it
            // together with the position index.
            m.formationID = BattleUtil.GetFormationID(camp, formationIndex);
            m.position = BattleUtil.Index2Position(positionIndex);
            m.battlerID = BattleUtil.GetBattlerID(m.formationID, positionIndex);
            return m;
        }

        /// <summary>
        /// Splits the formation ID back into camp and index, then rebuilds every field from those.
        /// </summary>
        public static BattlerMark Create(int formationID, int positionIndex)
        {
            Camp camp;
            int formationIndex;
            BattleUtil.FormationID2CampAndIndex(formationID, out camp, out formationIndex);
            return Create(camp, formationIndex, positionIndex);
        }

        /// <summary>
        /// Splits the battler ID into formation ID and position index, so the ID is recomputed from
        /// its parts rather than copied.
        /// </summary>
        public static BattlerMark Create(int battlerID)
        {
            int formationID;
            int positionIndex;
            BattleUtil.BattlerID2FormationIDAndIndex(battlerID, out formationID, out positionIndex);
            return Create(formationID, positionIndex);
        }

        public static BattlerMark Create(Battler battler)
        {
            return Create(battler.ID);
        }

        public static BattlerMark Create(StageBattler battler)
        {
            return Create(battler.ID);
        }

        public int BattlerID { get { return battlerID; } }
        public Camp Camp { get { return camp; } }
        public int FormationIndex { get { return formationIndex; } }
        public int FormationID { get { return formationID; } }
        public Position Position { get { return position; } }
        /// <summary>
        /// Converted from Position on every read instead of being stored.
        /// </summary>
        public Position StagePosition { get { return BattleStageUtil.ToStagePosition(Position); } }
        public int PositionIndex { get { return positionIndex; } }

        public override int GetHashCode()
        {
            return battlerID.GetHashCode();
        }

        /// <summary>
        /// Compares only battlerID. Boxed values of any other type give false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is BattlerMark)
            {
                return ((BattlerMark)obj).battlerID == this.battlerID;
            }
            return false;
        }
    }
}
