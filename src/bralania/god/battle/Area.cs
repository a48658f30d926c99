using System.Collections;
using System.Collections.Generic;

namespace bralania.god.battle
{
    /// <summary>
    /// A rectangle of grid cells: rowCount rows from row, colCount columns from col. Enumerates its
    /// positions row by row, each row from the lowest column up.
    /// </summary>
    public class Area : IEnumerable<Position>
    {
        private int row;
        private int col;
        private int rowCount;
        private int colCount;

        private Area()
        {
        }

        public static Area Create(int row, int col, int rowCount, int colCount)
        {
            var area = new Area();
            area.row = row;
            area.col = col;
            area.rowCount = rowCount;
            area.colCount = colCount;
            return area;
        }

        public bool Contains(Position p)
        {
            return p != null
                && p.Row >= row && p.Row < row + rowCount
                && p.Col >= col && p.Col < col + colCount;
        }

        public IEnumerator<Position> GetEnumerator()
        {
            for (int i = row; i < row + rowCount; i++)
            {
                for (int j = col; j < col + colCount; j++)
                {
                    yield return Position.Get(i, j);
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
