/*
 * Stage command that tells the battlefield a wheel has ended, then yields one frame before the
 * command finishes.
 */
using UnityEngine;
using System.Collections;

namespace bralania.god.battlestage
{
    public class EndWheelCmd : StageCmd
    {
        protected EndWheelCmd()
        {
        }

        public static EndWheelCmd Create()
        {
            return new EndWheelCmd();
        }

        override
        public IEnumerator Execute(StageBattlefield battlefield)
        {
            battlefield.OnWheelEnd();
            yield return null;
        }
    }
}
