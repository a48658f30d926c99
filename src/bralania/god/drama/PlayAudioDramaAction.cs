/*
 * Drama step that plays a one-shot sound effect named in its parameter through the audio manager,
 * then waits one frame.
 */
using System.Collections;
using System.Collections.Generic;
using bralania.god.common;
using UnityEngine;

namespace bralania.god.drama
{
	class PlayAudioDramaAction : DramaAction
	{
		private DramaActionParam.PlayAudioParam param;
		
		private PlayAudioDramaAction(){}
		
		public static PlayAudioDramaAction Create(DramaActionParam.PlayAudioParam param)
		{
			return new PlayAudioDramaAction
			{
				param = param
			};
		}
		
		public override IEnumerator Run()
		{
            // Run does not wait for the sound to end; a skipped step plays nothing.
            God.AudioManager.PlayAudio(param.AudioName, false);
            yield return null;
		}
		
		public override void Skip()
		{
		}
	}
}
