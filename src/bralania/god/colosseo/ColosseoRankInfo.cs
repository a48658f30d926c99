/*
 * Holds two separate lucky-rank lists, one for the last period and one for the current period.
 * Each list is filled one player at a time. Adding never clears, so a refresh has to call the
 * matching Clear first, or the old entries stay. The getters return copies, so callers can sort or
 * change them without touching the stored lists.
 */
using System.Collections.Generic;

namespace bralania.god.colosseo
{
    /// <summary>
    /// The lucky ranks of the arena: those of the last period and those of the current one.
    /// </summary>
    public class ColosseoRankInfo
    {
        private readonly List<ColosseoRankPlayer> lastLuckyPlayerList = new List<ColosseoRankPlayer>();
        private readonly List<ColosseoRankPlayer> nowLuckyPlayerList = new List<ColosseoRankPlayer>();

        public ColosseoRankInfo()
        {
        }

        public void AddLastLuckyPlayer(ColosseoRankPlayer player)
        {
            lastLuckyPlayerList.Add(player);
        }

        public void AddNowLuckyPlayer(ColosseoRankPlayer player)
        {
            nowLuckyPlayerList.Add(player);
        }

        public void ClearLastLuckyPlayers()
        {
            lastLuckyPlayerList.Clear();
        }

        public void ClearNowLuckyPlayers()
        {
            nowLuckyPlayerList.Clear();
        }

        public List<ColosseoRankPlayer> GetLastLuckyPlayerList()
        {
            // Each call returns a new list, so changes to it do not reach lastLuckyPlayerList.
            return new List<ColosseoRankPlayer>(lastLuckyPlayerList);
        }

        public List<ColosseoRankPlayer> GetNowLuckyPlayerList()
        {
            // This is also a copy; the stored list changes only through AddNowLuckyPlayer and
            // ClearNowLuckyPlayers.
            return new List<ColosseoRankPlayer>(nowLuckyPlayerList);
        }
    }
}
