using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.formation;

namespace bralania.god.colosseo
{
    /// <summary>
    /// 竞技场: the player's rank, best rank, challenge cooldown and current opponents, as the
    /// last Enter / RefreshOpponent / SeckillCD reply left them.
    /// </summary>
    public class Colosseo
    {
        private readonly List<ColosseoPlayer> playerList = new List<ColosseoPlayer>();

        public Colosseo()
        {
        }

        /// <summary>
        /// Server time (ms) at which the challenge cooldown ends; 0 when there is none.
        /// </summary>
        public long CDEndTime { get; set; }

        public int MyRank { get; set; }

        public int HighRank { get; set; }

        /// <summary>
        /// 战力 of the defence formation (COLOSSEO_DEF) as it stands now.
        /// </summary>
        public int Power
        {
            get { return ((Formation)DomainUtil.FormationOwner.GetFormation(FormationID.COLOSSEO_DEF)).Power; }
        }

        /// <summary>
        /// Seconds left of the cooldown, rounded up; 0 when it is over.
        /// </summary>
        public int GetCD()
        {
            long remain = CDEndTime - GodClock.GetServerTime();
            if (remain <= 0)
            {
                return 0;
            }
            return (int)((remain + 999) / 1000);
        }

        public bool IsCDing()
        {
            return GetCD() > 0;
        }

        public void AddPlayer(ColosseoPlayer player)
        {
            playerList.Add(player);
        }

        public void ClearPlayers()
        {
            playerList.Clear();
        }

        /// <summary>
        /// A new list on each call, in the order the server sent the opponents.
        /// </summary>
        public List<ColosseoPlayer> GetPlayerList()
        {
            return new List<ColosseoPlayer>(playerList);
        }
    }
}
