/*
 * Plays a scene effect under a container chosen by battle state. A new child object is placed at
 * the container's origin, a DramaSceneEffectController is added to it and runs the effect, and the
 * object is destroyed once the effect finishes.
 */
using System.Collections;
using bralania.god.common;
using bralania.god.basal;
using System.Collections.Generic;
using UnityEngine;

namespace bralania.god.drama
{
	public class SceneEffectDramaAction : DramaAction
	{
		private DramaActionParam.SceneEffectParam param;
		
		public SceneEffectDramaAction(){}
		
		public static SceneEffectDramaAction Create(DramaActionParam.SceneEffectParam param)
		{
			return new SceneEffectDramaAction
			{
				param = param
			};
		}
		
		public override IEnumerator Run ()
		{
            GameObject container = null;
            // Battle and non-battle scenes each have their own effect container, found by name,
            // and it must be active for Find to return it.
            if (God.IsInBattle)
            {
                container = GameObject.Find("BattleDramaEffectContainer");
            }
            else
            {
                container = GameObject.Find("MainDramaEffectContainer");
            }
			var obj = GodUnityUtil.CreateGameObject();
			GodUnityUtil.AddChild(container, obj, new Vector3(0,0,0));
			var ctrl = obj.AddComponent<DramaSceneEffectController>();
			// Run waits for the whole effect before destroying the object; Skip does nothing.
			yield return ctrl.ShowEffect(param);
			Object.Destroy(obj);
		}
		
		public override void Skip ()
		{
			
		}
	}
}
