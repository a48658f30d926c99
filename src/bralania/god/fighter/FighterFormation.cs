using System.Collections.Generic;

namespace bralania.god.fighter
{
    /// <summary>
    /// Another team's formation: its template, power and fighters; the totem is also in the list.
    /// </summary>
    public class FighterFormation
    {
        private List<FighterInfo> fighterList = new List<FighterInfo>();

        public int FormationItemID { get; set; }

        public int Power { get; set; }

        public FighterInfo Totem { get; set; }

        public List<FighterInfo> GetFighterList()
        {
            return this.fighterList;
        }

        public void SetFighter(FighterInfo info)
        {
            this.fighterList.Add(info);
        }
    }
}
