using System;
using System.Collections.Generic;
using bralania.god.battle;

namespace bralania.god.skill
{
    /// <summary>
    /// How a skill finds its aim position in the target formation. Rows are scanned from the
    /// releaser's own row outwards (the nearer row first, the lower one on a tie); within a row
    /// FRONT scans from the front column (the highest, nearest the enemy) back, BACK the other way.
    /// Totems are never aimed at.
    /// </summary>
    public sealed class ScanMode
    {
        private static Dictionary<string, ScanMode> nameModeMap = new Dictionary<string, ScanMode>();

        public static readonly ScanMode FRONT = Create("FRONT", true);
        public static readonly ScanMode BACK = Create("BACK", false);

        private string name;
        private bool frontFirst;

        private ScanMode()
        {
        }

        private static ScanMode Create(string name, bool frontFirst)
        {
            var mode = new ScanMode();
            mode.name = name;
            mode.frontFirst = frontFirst;
            nameModeMap[name] = mode;
            return mode;
        }

        /// <summary>
        /// Throws on an unknown name.
        /// </summary>
        public static ScanMode ForName(string name)
        {
            ScanMode mode;
            if (name == null || !nameModeMap.TryGetValue(name, out mode))
            {
                throw new ArgumentException("未知的ScanMode:" + name);
            }
            return mode;
        }

        public string GetName()
        {
            return name;
        }

        public bool ScanTargetPosition(Position sourcePos, BattleFormation formation, out Position result)
        {
            var rows = new List<int>();
            var cols = new List<int>();
            foreach (Position p in BattleUtil.FORMATION_AREA)
            {
                if (!rows.Contains(p.Row)) rows.Add(p.Row);
                if (!cols.Contains(p.Col)) cols.Add(p.Col);
            }
            int srcRow = sourcePos.Row;
            rows.Sort((a, b) => {
                int d = Math.Abs(a - srcRow) - Math.Abs(b - srcRow);
                return d != 0 ? d : a - b;
            });
            cols.Sort();
            if (frontFirst)
            {
                cols.Reverse();
            }
            foreach (int row in rows)
            {
                foreach (int col in cols)
                {
                    Position p = Position.Get(row, col);
                    if (formation.HasBattler(p, true))
                    {
                        result = p;
                        return true;
                    }
                }
            }
            result = null;
            return false;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
