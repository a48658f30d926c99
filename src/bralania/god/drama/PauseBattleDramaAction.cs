/*
 * Drama step that pauses the active battle stage if one exists, then waits a frame;
 * ResumeBattleDramaAction undoes it.
 */
using System.Collections;
using bralania.god.battlestage;

namespace bralania.god.drama
{
    public class PauseBattleDramaAction : DramaAction
    {
        private PauseBattleDramaAction()
        {
        }

        public static PauseBattleDramaAction Create()
        {
            return new PauseBattleDramaAction();
        }

        public override IEnumerator Run()
        {
            var stage = God.GetElement<BattleStage>();
            // Without a battle stage the step does nothing, and Skip never pauses.
            if (stage != null)
            {
                stage.Pause();
            }
            yield return null;
        }

        public override void Skip()
        {
        }
    }
}
