using System.Collections.Generic;
using bralania.god.battle;

namespace bralania.god.skill
{
    public static class SkillRanges
    {
        /// <summary>
        /// Positions of the formation area that the range covers around the aim position, the aim
        /// position first and then the others row by row. The flags add up: HORIZONTAL plus
        /// VERTICAL covers the aim's whole row and column.
        /// </summary>
        public static IList<Position> CountTargetPostion(SkillRange range, Position aim)
        {
            var ret = new List<Position>();
            ret.Add(aim);
            foreach (Position p in BattleUtil.FORMATION_AREA)
            {
                if (p != aim && InRange(range, aim, p))
                {
                    ret.Add(p);
                }
            }
            return ret;
        }

        private static bool InRange(SkillRange range, Position aim, Position p)
        {
            int dRow = p.Row - aim.Row;
            int dCol = p.Col - aim.Col;
            if (Has(range, SkillRange.ALL))
            {
                return true;
            }
            // 横排
            if (Has(range, SkillRange.HORIZONTAL) && dRow == 0)
            {
                return true;
            }
            // 竖列
            if (Has(range, SkillRange.VERTICAL) && dCol == 0)
            {
                return true;
            }
            // 十字: the whole row and column
            if (Has(range, SkillRange.PLUS) && (dRow == 0 || dCol == 0))
            {
                return true;
            }
            // 小十字: the four neighbours
            if (Has(range, SkillRange.SHORT_PLUS) && System.Math.Abs(dRow) + System.Math.Abs(dCol) == 1)
            {
                return true;
            }
            return false;
        }

        private static bool Has(SkillRange self, SkillRange type)
        {
            return (self & type) != 0;
        }
    }
}
