/*
 * Shows the drama curtain by enabling the sprite renderer and the box collider of the object named
 * MainDramaCurtain; the object must be active for Find to return it.
 */
using System.Collections;
using UnityEngine;

namespace bralania.god.drama
{
	public class ShowCurtainDramaAction : DramaAction
	{
		private ShowCurtainDramaAction(){}
		
		public static ShowCurtainDramaAction Create()
		{
			return new ShowCurtainDramaAction();
		}

		public override IEnumerator Run ()
		{
            var curtain = GameObject.Find("MainDramaCurtain");
            curtain.GetComponent<SpriteRenderer>().enabled = true;
            curtain.GetComponent<BoxCollider>().enabled = true;
            yield break;
		}

		public override void Skip ()
		{
		
		}
	}
}
