/*
 * Gives one shared, immutable Position per row and column pair, created on first request and kept
 * in a locked cache. The arithmetic operators also go through Get, so their results are shared as
 * well.
 */
using System.Collections.Generic;

namespace bralania.god
{
    /// <summary>
    /// A cell of the battle grid, by row and column. Instances are shared: Get returns the same
    /// object for the same row and column, and equality compares row and column.
    /// </summary>
    public sealed class Position
    {
        /// <summary>
        /// This must stay above ZERO and ONE: static fields start in textual order, and Get needs
        /// the dictionary to exist already.
        /// </summary>
        private static readonly Dictionary<long, Position> CACHE = new Dictionary<long, Position>();

        public static readonly Position ZERO = Get(0, 0);

        public static readonly Position ONE = Get(1, 1);

        private readonly int row;
        private readonly int col;

        private Position(int row, int col)
        {
            this.row = row;
            this.col = col;
        }

        public static Position Get(int row, int col)
        {
            // The row fills the high 32 bits and the column the low 32. The uint cast stops a
            // negative column from sign-extending over the row; for example, (1,-1) gives
            // 0x1FFFFFFFF.
            long key = ((long)row << 32) | (uint)col;
            Position p;
            lock (CACHE)
            {
                if (!CACHE.TryGetValue(key, out p))
                {
                    p = new Position(row, col);
                    CACHE[key] = p;
                }
            }
            return p;
        }

        public int Row
        {
            get { return row; }
        }

        public int Col
        {
            get { return col; }
        }

        public static Position operator +(Position l, Position r)
        {
            return Get(l.row + r.row, l.col + r.col);
        }

        public static Position operator -(Position l, Position r)
        {
            return Get(l.row - r.row, l.col - r.col);
        }

        public override bool Equals(object obj)
        {
            Position p = obj as Position;
            return p != null && p.row == row && p.col == col;
        }

        public override int GetHashCode()
        {
            // Equal positions hash alike; for example, (2,3) gives 65.
            return row * 31 + col;
        }

        public override string ToString()
        {
            return "(" + row + "," + col + ")";
        }
    }
}
