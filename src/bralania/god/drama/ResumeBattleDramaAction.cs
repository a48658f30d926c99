/*
 * Drama step that resumes the active battle stage if one exists, then waits one frame; it pairs
 * with PauseBattleDramaAction.
 */
using System.Collections;
using bralania.god.battlestage;

namespace bralania.god.drama
{
    public class ResumeBattleDramaAction : DramaAction
    {
        private ResumeBattleDramaAction()
        {
        }

        public static ResumeBattleDramaAction Create()
        {
            return new ResumeBattleDramaAction();
        }
        
        public override IEnumerator Run()
        {
            var stage = God.GetElement<BattleStage>();
            
            // With no battle stage the step is a no-op, and skipping it leaves the battle paused.
            if(stage != null)
            {
                stage.Resume();
            }

            yield return null;
        }

        public override void Skip()
        {
        }
        
    }
}
