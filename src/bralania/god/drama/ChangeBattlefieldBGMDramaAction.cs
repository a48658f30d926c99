/*
 * Drama step that starts the configured background music through the audio manager and then waits
 * one frame before it reports completion.
 */
using System.Collections;
using System.Collections.Generic;

namespace bralania.god.drama
{
    class ChangeBattlefieldBGMDramaAction : DramaAction
    {
       
        private DramaActionParam.ChangeBattlefieldBGMParam param;
        
        private ChangeBattlefieldBGMDramaAction(){}
        
        public static ChangeBattlefieldBGMDramaAction Create(DramaActionParam.ChangeBattlefieldBGMParam param)
        {
            return new ChangeBattlefieldBGMDramaAction
            {
                param = param
            };
        }
        
        public override IEnumerator Run()
        {
            // The two true flags are passed to the audio manager as given; skipping this step
            // starts no music at all, because Skip is empty.
            God.AudioManager.PlayMusic(param.BGMName, true, true);
            yield return null;
        }
        
        public override void Skip()
        {
        }
    }
}
