/*
 * Loads the battlefield root and then its background, waiting on each in that order, and only then
 * notifies the battlefield through OnLoaded.
 */
using UnityEngine;
using System.Collections;

namespace bralania.god.battlestage
{
    public class LoadBattlefieldCmd : StageCmd
    {
        protected LoadBattlefieldCmd()
        {
        }

        public static LoadBattlefieldCmd Create()
        {
            return new LoadBattlefieldCmd();
        }

        override
        public IEnumerator Execute(StageBattlefield battlefield)
        {
            yield return battlefield.LoadRoot();
            yield return battlefield.LoadBG();
            battlefield.OnLoaded();
        }
    }
}
