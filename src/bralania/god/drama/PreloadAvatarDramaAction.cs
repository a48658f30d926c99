/*
 * Drama step that warms up an avatar asset. Run starts a separate fiber and finishes after one
 * frame without waiting. The fiber loads the avatar, keeps it inactive for the configured time,
 * and then returns it to the asset system.
 */
using System.Collections;
using bralania.god.basal;
using bralania.god.common;
using System.Collections.Generic;
using UnityEngine;

namespace bralania.god.drama
{
	class PreloadAvatarDramaAction : DramaAction
	{
		private DramaActionParam.PreloadAvatarParam param;
		
		private PreloadAvatarDramaAction(){}
		
		public static PreloadAvatarDramaAction Create(DramaActionParam.PreloadAvatarParam param)
		{
			return new PreloadAvatarDramaAction
			{
				param = param
			};
		}
		
		public override IEnumerator Run ()
		{
            // Running the load as its own fiber lets the drama move on while the asset loads.
            God.RunFiber(DoLoadAvatar(), 0f);
			yield return null;
		}
		
		public override void Skip ()
		{
			
		}

	    private IEnumerator DoLoadAvatar()
	    {
	        Debug.Log("开始预加载Avatar ------->>>> " + param.AvatarID);
	        // The bundle name is the avatar ID with an Avatar_ prefix, and the asset inside it
	        // uses the bare ID.
	        var assetBundleName = "Avatar_" + param.AvatarID;
	        var assetName = param.AvatarID;
	        var avatarResult = God.AS.Load<GameObject>(assetBundleName, assetName);
            yield return avatarResult;
	        var avatarView = avatarResult.Result;
	        avatarView.SetActive(false);
	        
            // KeepTime is in milliseconds: 1500 holds the avatar for 1.5 seconds, while 0 or less
            // returns it right after loading.
            if (param.KeepTime > 0)
            {
                yield return new WaitForSeconds(param.KeepTime/1000f);
            }
            
	        God.AS.Back(avatarView);
	    }
	}
}
