/*
 * Hides the drama curtain by disabling both the sprite renderer and the box collider of the scene
 * object named MainDramaCurtain; ShowCurtainDramaAction turns the same two components back on.
 */
using System.Collections;
using UnityEngine;
using bralania.god.common;

namespace bralania.god.drama
{
	public class CloseCurtainDramaAction : DramaAction
	{
		private CloseCurtainDramaAction(){}

		public static CloseCurtainDramaAction Create()
		{
			return new CloseCurtainDramaAction();
		}

		public override IEnumerator Run ()
		{
            // GameObject.Find only returns active objects, so the curtain object must be active
            // here; disabling the collider also lets input reach what is behind it.
            var curtain = GameObject.Find("MainDramaCurtain");
            curtain.GetComponent<SpriteRenderer>().enabled = false;
            curtain.GetComponent<BoxCollider>().enabled = false;
			yield break;
		}

		public override void Skip ()
		{
			var curtain = GameObject.Find("MainDramaCurtain");
			curtain.GetComponent<SpriteRenderer>().enabled = false;
			curtain.GetComponent<BoxCollider>().enabled = false;
		}
	}
}
