/*
 * Ends the battle by playing the celebrate animation on every battler that has not vanished, then
 * reporting the winning camp to the battlefield a frame later.
 */
using UnityEngine;
using System.Collections;
using bralania.god.battle;

namespace bralania.god.battlestage
{
    public class FinishCmd : StageCmd
    {
        private Camp winner;

        protected FinishCmd(Camp winner)
        {
            this.winner = winner;
        }

        public static FinishCmd Create(Camp winner)
        {
            return new FinishCmd(winner);
        }

        override
        public IEnumerator Execute(StageBattlefield battlefield)
        {
            foreach (StageBattler battler in battlefield.GetCurrBattlerList(null))
            {
                if (!battler.Vanished)
                {
                    // to trigger celebrate animation for all battler
                    battler.TriggerAvatar(AvatarState.CELEBRATE);
                }
            }
            // The one-frame yield lets the celebrate triggers take effect before OnBattleFinish
            // runs.
            yield return null;
            battlefield.OnBattleFinish(winner);
        }
    }
}
