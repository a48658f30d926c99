/*
 * Closes a round on the battlefield and, when created with battleEnd set, also ends the battle one
 * frame later.
 */
using UnityEngine;
using System.Collections;

namespace bralania.god.battlestage
{
    public class EndRoundCmd : StageCmd
    {
        private bool battleEnd;

        protected EndRoundCmd(bool battleEnd)
        {
            this.battleEnd = battleEnd;
        }

        public static EndRoundCmd Create(bool battleEnd)
        {
            return new EndRoundCmd(battleEnd);
        }

        override
        public IEnumerator Execute(StageBattlefield battlefield)
        {
            battlefield.OnRoundEnd();
            // The single yield lets round-end handling run for a frame before OnBattleEnd is
            // called.
            yield return null;

            if (battleEnd) {
                battlefield.OnBattleEnd();
            }
        }
    }
}
