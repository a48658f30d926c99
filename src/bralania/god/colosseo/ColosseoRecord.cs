namespace bralania.god.colosseo
{
    /// <summary>
    /// 竞技场记录: one fight of the dynamic log, against Name, with the rank before and after.
    /// </summary>
    public class ColosseoRecord
    {
        public bool Win { get; set; }

        public int Rank { get; set; }

        public int OldRank { get; set; }

        public string Name { get; set; }

        public int Head { get; set; }

        /// <summary>
        /// Server time (ms) of the fight.
        /// </summary>
        public long Time { get; set; }
    }
}
