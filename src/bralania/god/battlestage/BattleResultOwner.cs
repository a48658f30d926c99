/*
 * Holds the list of battle-fail tips, starting empty.
 */
using System.Collections.Generic;

namespace bralania.god.battlestage
{
    public class BattleResultOwner
    {
        public BattleResultOwner()
        {
            TipsList = new List<BattleFailTipsModel>();
        }

        public List<BattleFailTipsModel> TipsList
        {
            get;
            private set;
        }
    }
}
