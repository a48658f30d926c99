/*
 * Mix-in for event arguments carrying a list of dropped awards.
 */
using System.Collections.Generic;

namespace bralania.god.battle.eventargs
{
    public interface _DropAwardList
    {
        IList<DropAward> DropAwardList { get;}
    }
}
